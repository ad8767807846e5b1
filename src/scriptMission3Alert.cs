using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the mission 3 goal, plays a cue after one second and removes itself five seconds later.
/// </summary>
public class scriptMission3Alert : MonoBehaviour
{
	public	Font		Franklin;
	public	AudioClip	r2Start;

	// Use this for initialization
	public IEnumerator Start ()
	{
		//	 wait for 1 second so the trench radio message plays
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint( r2Start, transform.position );
		Destroy (gameObject, 5);
	}


	public void OnGUI()
	{		 
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Visible for the first half of each second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 - 140, Screen.height / 2 - 22.5f, 400, 45), "Protect The Ywings!");
	}
	

}
