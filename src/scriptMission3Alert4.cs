using UnityEngine;
using System.Collections;

/// <summary>
/// Per-loss banner that shows the remaining count and removes itself without changing scene.
/// </summary>
public class scriptMission3Alert4 : MonoBehaviour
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
		Destroy(gameObject);
	}

	public void OnGUI()
	{		 
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Reads the count live each frame, so it reflects later changes.
		if (Time.time % 1 < 0.5f)
			GUI.Label (new Rect (Screen.width / 2 - 205, Screen.height / 2 - 22.5f, 500, 45), "Ywing Destroyed! Only " + SceneManager.Ywings + " Left!");
	}
	

}
