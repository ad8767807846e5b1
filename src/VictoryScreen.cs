using System;
using UnityEngine;

[Serializable]
public class VictoryScreen : MonoBehaviour
{
    public string LoseQuote;

    public VictoryScreen()
    {
        LoseQuote = "Victory!";
    }

    public virtual void OnGUI()
    {
        // On an 800x600 screen the group starts at (300, 200).
        GUI.BeginGroup(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 600, 300));
        GUI.Box(new Rect(0, 0, 300, 200), "VICTORY!");
        // Shows the run's HIGHSCORE, 0 when none is saved; no space is added, e.g. Score:5.
        GUI.Label(new Rect(10, 30, 200, 50), "Score:" + PlayerPrefs.GetFloat("HIGHSCORE"));
        if (GUI.Button(new Rect(60, 60, 160, 40), "Main Menu"))
        {
            Application.LoadLevel("ScreenMainMenu");
        }

        GUI.EndGroup();
    }
}
