/*
 * Draws a centred game over box with the saved HIGHSCORE value and a button that loads the main
 * menu scene.
 */
using UnityEngine;

public class GameOverScreen : MonoBehaviour{

	public string LoseQuote = "You Were Defeated!";

public virtual void OnGUI () {
	// The origin centres the 200x100 group; on an 800x600 screen it starts at 300,200.
	GUI.BeginGroup(new Rect ((Screen.width / 2) - 100,(Screen.height / 2) -100, 200, 100));
	GUI.Box(new Rect(0,0,200,100), "GAME OVER");
	GUI.Label(new Rect(10, 30,200, 50), "Score:" + PlayerPrefs.GetFloat("HIGHSCORE"));
			if(GUI.Button(new Rect(60, 60, 80, 30), "Try Again")){
				Application.LoadLevel("ScreenMainMenu");
			}		
		GUI.EndGroup();
}
}
