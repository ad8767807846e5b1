/*
 * Caps the frame rate at 60, draws MMLogo centred on screen, and loads ScreenMainMenu after five
 * seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCompanyLogo : MonoBehaviour
{
    public Texture2D MMLogo;

    public virtual void Awake()
    {
        Application.targetFrameRate = 60;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("ScreenMainMenu");
    }

    public virtual void OnGUI()
    {
        // Offsets 141 and 60 are half of the 282 by 120 size, which centres the texture.
        GUI.DrawTexture(new Rect(Screen.width / 2 - 141, Screen.height / 2 - 60, 282, 120), MMLogo);
    }
}
