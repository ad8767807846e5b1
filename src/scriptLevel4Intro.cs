/*
 * Shows a blinking "Level 4 Intro" label, then loads Level4 after six seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptLevel4Intro : MonoBehaviour
{

	// Use this for initialization
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(6);
		        Application.LoadLevel("Level4");
	}

	public void OnGUI()
	{		 
		GUI.color = Color.white;
		// The label is drawn during the first half of every second, so it blinks once per second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 -100, Screen.height / 2 - 90, 400, 45), "Level 4 Intro");
	}
	

}
