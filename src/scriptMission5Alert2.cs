using UnityEngine;
using System.Collections;

/// <summary>
/// Torpedo banner that plays the win cue and then removes itself without a scene change.
/// </summary>
public class scriptMission5Alert2 : MonoBehaviour
{
	public	Font		Franklin;
	public	AudioClip	r2Win;

	// Use this for initialization
	public IEnumerator Start ()
	{
		//	 wait for 1 second so the trench radio message plays
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint( r2Win, transform.position );
		Destroy(gameObject, 5);
	}

	public void OnGUI()
	{		 
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Visible for the first half of each second.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 - 180, Screen.height / 2 - 22.5f, 500, 45), "Proton Torpedoes Armed!");
	}
	

}
