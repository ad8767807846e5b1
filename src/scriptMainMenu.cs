/*
 * Redraws the main menu on every GUI pass: a full-screen background, a centered logo, a sound
 * toggle and Play, Instructions and Quit buttons. The muted flag is static, so it keeps its value
 * across scene loads, and scriptPause reads it on start. Play and Instructions both reset the
 * static SceneManager counters and the stored high score before loading their scene.
 */
using UnityEngine;

public class scriptMainMenu : MonoBehaviour
{
	public	Font		font;
	public	Texture2D	logo;
	public	Texture2D	RAMain;
	public	Texture2D	SoundIconOn;
	public	Texture2D	SoundIconOff;

	public	Texture2D	SoundIcon;
	public static bool muted = false;

	public void OnGUI()	
	{
		GUI.skin.font = font;
	
    	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), RAMain);
    	// The 453-pixel logo is centered by subtracting half its width (226 with integer division)
    	// from the screen's midpoint.
    	GUI.DrawTexture(new Rect(Screen.width / 2 - 453/2, 15, 453, 139), logo); 


		// The icon is picked before the button is drawn, so it shows the state from before this
		// frame's click.
		if (muted)
			SoundIcon = SoundIconOff;
		else
			SoundIcon = SoundIconOn;
		
		if (GUI.Button(new Rect(50, 20, 64, 64), SoundIcon))
			if (muted == false)
			{
				// Setting the global listener volume to 0 silences all audio while leaving
				// playback running.
				AudioListener.volume = 0;
				muted = true;
			}
			else
			{
				AudioListener.volume = 1;
				muted = false;
			}
		
		// draw "Play" button
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		// Controls inside the group use coordinates relative to it. Its left edge is the screen
		// center minus 200, so the 400-wide box below sits centered.
		GUI.BeginGroup (new Rect(Screen.width/2 - 200, 150, Screen.width/1.5f, Screen.height/1.5f));
		GUI.Box (new Rect (0, 0, 400, 275), "");
		
		if (GUI.Button (new Rect(50, 20, 300, 55), "Play"))
		{
			SceneManager.ties = 0;
			SceneManager.turrets = 0;
			SceneManager.elapsedTime = 0;
			SceneManager.score = 0;
			SceneManager.shield = 200;
			SceneManager.lives = 5;
			SceneManager.totalScore = 0;
			SceneManager.totalTies = 0;
			SceneManager.totalTurrets = 0;			
			SceneManager.totalTime = 0;
			
			// Each new run resets the saved high score to 0.
			PlayerPrefs.SetFloat("HIGHSCORE", 0 );
		    Application.LoadLevel("Level1Intro");
		}
		
		// draw "Instructions" button
		if (GUI.Button (new Rect(50, 105, 300, 55), "Instructions"))
		{
			SceneManager.ties = 0;
			SceneManager.turrets = 0;
			SceneManager.elapsedTime = 0;
			SceneManager.score = 0;
			SceneManager.shield = 200;
			SceneManager.lives = 5;
			SceneManager.totalScore = 0;
			SceneManager.totalTies = 0;
			SceneManager.totalTurrets = 0;			
			SceneManager.totalTime = 0;
			
			PlayerPrefs.SetFloat("HIGHSCORE", 0 );
			Application.LoadLevel("ScreenInstructions");
		}
		
		// draw "Quit" button
		if (GUI.Button (new Rect(50, 190, 300, 55), "Quit"))
		{
			Application.Quit();
		}
		
		
		GUI.EndGroup ();
	}

}
