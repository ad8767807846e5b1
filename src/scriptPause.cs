/*
 * Turns this object's GUITexture into a touch pause toggle. A touch that begins on it freezes
 * time, pauses audio and shows PauseMenu, and the next such touch undoes all three. The static
 * pause flag holds the state.
 */
using UnityEngine;

public class scriptPause : MonoBehaviour
{
	public	static bool pause = false;
	public	GameObject PauseMenu;

	private	GUITexture	gui;
	
	// Use this for initialization
	public virtual void Start ()
	{
		gui = guiTexture;
		// The inset sets an 80 by 80 pixel button, offset from the texture's screen position.
		Rect pos = new Rect(-215, -45, 80, 80);
	    guiTexture.pixelInset = pos;
		
		if (scriptMainMenu.muted)
			AudioListener.volume = 0;

	}

	// Update is called once per frame
	public void Update ()
	{
        if (Input.touchCount > 0) {
			// Each touch that begins on the button toggles the state, so two such touches in one
			// frame cancel each other out.
			for( int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if( touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {

					if (pause == false)
					{
						// A time scale of zero stops time-scaled motion; scriptLevel3Ywing's
						// Update returns early in this case.
						Time.timeScale = 0;
						AudioListener.pause = true;
						pause = true;
						PauseMenu.active = true;
					}
					else if (pause == true)
					{
						Time.timeScale = 1;
						AudioListener.pause = false;
						pause = false;
						PauseMenu.active = false;
					}
				}		
			}
		}
	}

}
