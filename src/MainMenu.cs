/*
 * Sets the GUI font, then draws a full-screen background and a 453x139 logo centred horizontally
 * 15 pixels from the top.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour{
public Font font;
public Texture2D logo;
public Texture2D RAMain;

public virtual void OnGUI(){
GUI.skin.font = font;
GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), RAMain);
GUI.DrawTexture(new Rect(Screen.width/2-226,15,453,139), logo);
}
}
