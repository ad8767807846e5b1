/*
 * Mutes or restores all audio by setting the global AudioListener volume to 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptCamAudio : MonoBehaviour
{
    public virtual void AudioStop()
    {
        AudioListener.volume = 0;
    }

    public virtual void AudioStart()
    {
        AudioListener.volume = 1;
    }
}
