using UnityEngine;
using System.Collections;

/// <summary>
/// Win banner for mission 3: plays the win cue, then loads the level 3 score screen after five more
/// seconds.
/// </summary>
public class scriptMission3Alert2 : MonoBehaviour
{
	public	Font		Franklin;
	public	AudioClip	r2Win;

	// Use this for initialization
	public IEnumerator Start ()
	{
		//	 wait for 1 second so the trench radio message plays
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint( r2Win, transform.position );
		yield return new WaitForSeconds(5);
		Application.LoadLevel("Level3Score");
	}

	public void OnGUI()
	{		 
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Visible for the first half of each second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 - 84, Screen.height / 2 - 22.5f, 400, 45), "Good Work!");
	}
	

}
