/*
 * Draws a game over panel on each GUI pass: a 500 by 300 box centred on screen, a yellow title,
 * and buttons that load ScreenMainMenu or quit.
 */
using System;
using UnityEngine;

[ System.Serializable  ]
public class scriptGameOver2 : UnityEngine.MonoBehaviour {
    public Font font;
    public Texture btnTexture;
    
    
    public void Start (){
    }
    
    public void OnGUI (){
        GUI.skin.font = font;
        // Subtracting half the box size from the centre centres the 500 by 300 box, e.g. a screen
        // 800 wide gives x 150.
        GUI.BeginGroup(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 150, Screen.width / 1.5f, Screen.height / 1.5f));
        GUI.Box(new Rect(0, 0, 500, 300), string.Empty);
        GUI.color = Color.yellow;
        GUI.Label(new Rect(160, 50, 300, 50), "GAME OVER");
        GUI.color = Color.white;
        if (GUI.Button(new Rect(100, 125, 300, 55), "Try Again?")) Application.LoadLevel("ScreenMainMenu");
        if (GUI.Button(new Rect(100, 200, 300, 55), "Quit Game")) Application.Quit();
        GUI.EndGroup();
    }
    
    public void Main (){
    }
}
