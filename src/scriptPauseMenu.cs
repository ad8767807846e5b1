/*
 * Draws the pause overlay on every GUI pass: a yellow mission title chosen from the loaded level
 * name, then a centered panel with a sound toggle, a Resume button and a Quit button. The mute
 * state lives in the static scriptMainMenu.muted, so it persists across scene loads, and the icon
 * is re-picked from it on every pass so it matches the listener volume. Resume and Quit both
 * restore time scale, unpause audio, clear scriptPause.pause and deactivate this object, which
 * hides the menu because OnGUI stops running on an inactive object.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPauseMenu : MonoBehaviour
{
    public Font font;
    /// <summary>
    /// Starts as "Mission Name" and keeps that text on any level other than Level1 to Level5.
    /// </summary>
    private string MissionName;
    public Texture2D SoundIconOn;
    public Texture2D SoundIconOff;
    public Texture2D SoundIcon;

    public scriptPauseMenu()
    {
        this.MissionName = "Mission Name";
    }

    public virtual void OnGUI()
    {
        GUI.skin.font = this.font;
        if (Application.loadedLevelName == "Level1")
        {
            this.MissionName = "DEFLECTION TOWERS";
        }
        if (Application.loadedLevelName == "Level2")
        {
            this.MissionName = "DESTROY TIE SQUADRON";
        }
        if (Application.loadedLevelName == "Level3")
        {
            this.MissionName = "PROTECT THE Y-WINGS";
        }
        if (Application.loadedLevelName == "Level4")
        {
            this.MissionName = "THE TRENCH";
        }
        if (Application.loadedLevelName == "Level5")
        {
            this.MissionName = "DESTROY THE DEATHSTAR";
        }
        GUI.color = Color.yellow;
        GUI.Label(new Rect(Screen.width / 2 - 150f, 10, 600, 40), this.MissionName);
        GUI.color = Color.white;
        // The group origin sits 200 left and 175 up from screen center, so the 400 by 350 box
        // drawn inside it is centered; the button rects below are relative to this origin. On a
        // 1024 by 768 screen the box spans x 312 to 712 and y 209 to 559.
        GUI.BeginGroup(new Rect(Screen.width / 2 - 200f, Screen.height / 2 - 175f, Screen.width / 1.5f, Screen.height / 1.5f));
        GUI.Box(new Rect(0, 0, 400, 350), string.Empty);
        if (scriptMainMenu.muted)
        {
            this.SoundIcon = this.SoundIconOff;
        }
        else
        {
            this.SoundIcon = this.SoundIconOn;
        }
        if (GUI.Button(new Rect(168, 20, 64, 64), this.SoundIcon))
        {
            // Writing both the listener volume and the shared flag keeps them in step, and the
            // icon above flips on the next GUI pass.
            if (!scriptMainMenu.muted)
            {
                AudioListener.volume = 0;
                scriptMainMenu.muted = true;
            }
            else
            {
                AudioListener.volume = 1;
                scriptMainMenu.muted = false;
            }
        }
        if (GUI.Button(new Rect(50, 107, 300, 45), "Resume"))
        {
            Time.timeScale = 1;
            AudioListener.pause = false;
            scriptPause.pause = false;
            this.gameObject.SetActiveRecursively(false);
        }
        if (GUI.Button(new Rect(50, 207, 300, 45), "Quit"))
        {
            Application.LoadLevel("ScreenMainMenu");
            // LoadLevel takes effect after the current frame, so the resets below still run, and
            // the restored global time scale carries into the menu scene.
            Time.timeScale = 1;
            AudioListener.pause = false;
            scriptPause.pause = false;
            this.gameObject.SetActiveRecursively(false);
        }
        GUI.EndGroup();
    }

    public virtual void Main() {}
}
