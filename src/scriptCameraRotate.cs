/*
 * Switches from Maincamera1 to camera2, stops audio and scales time near zero. It then spins its
 * own object each frame. Once the rotation's y component reaches zero or below, it restores normal
 * time, the main camera and its audio, then destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptCameraRotate : MonoBehaviour
{
    public Camera Maincamera1;

    public Camera camera2;

    public GameObject xwing;

    public virtual void Start()
    {
        Maincamera1.enabled = false;
        scriptCamAudio cameraAudio = (scriptCamAudio)Maincamera1.GetComponent(typeof(scriptCamAudio));
        cameraAudio.AudioStop();
        camera2.enabled = true;
        Time.timeScale = 0.0000001f;
    }

    public virtual void Update()
    {
        // The turn is a fixed 10 degrees per frame, not scaled by deltaTime, so the spin continues
        // while timeScale is almost zero.
        transform.Rotate(0, 10, 0, Space.World);
        if (transform.rotation.y <= 0)
        {
            Time.timeScale = 1;
            Maincamera1.enabled = true;
            scriptCamAudio cameraAudio = (scriptCamAudio)Maincamera1.GetComponent(typeof(scriptCamAudio));
            // Audio comes back only while the static scriptMainMenu.muted flag is false.
            if (!scriptMainMenu.muted)
            {
                cameraAudio.AudioStart();
            }

            Destroy(gameObject);
        }
    }
}
