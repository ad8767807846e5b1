using UnityEngine;
using System.Collections;

/// <summary>
/// Failure banner: plays the fail cue, then reloads Level3 so the mission restarts after six
/// seconds in all.
/// </summary>
public class scriptMission3Alert3 : MonoBehaviour
{
	public	Font		Franklin;
	public	AudioClip	r2Fail;

	// Use this for initialization
	public IEnumerator Start ()
	{
		//	 wait for 1 second so the trench radio message plays
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint( r2Fail, transform.position );
		yield return new WaitForSeconds(5);
		Application.LoadLevel("Level3");
	}

	public void OnGUI()
	{		 
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Visible for the first half of each second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 - 270, Screen.height / 2 - 67.5f, 600, 45), "All Ywings Destroyed! Mission Failed!");
	}
	

}
