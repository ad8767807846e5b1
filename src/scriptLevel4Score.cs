/*
 * Blinks a "Level 4 Score" label, then loads Level5Intro six seconds after the scene starts.
 */
using UnityEngine;
using System.Collections;

public class scriptLevel4Score : MonoBehaviour
{

	// Use this for initialization
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(6);
		        Application.LoadLevel("Level5Intro");
	}

	public void OnGUI()
	{		 
		GUI.color = Color.white;
		// Time.time % 1 below 0.5 shows the label for half of each second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 -100, Screen.height / 2 - 90, 400, 45), "Level 4 Score");
	}
	

}
