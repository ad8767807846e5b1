/*
 * Plays the XwingBy clip three times, at 1, 2 and 3 seconds after start. Level4 loads at 8.1
 * seconds, because each wait adds onto the one before.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel4Intro2 : MonoBehaviour
{
    public AudioClip XwingBy;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(XwingBy, transform.position);
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(XwingBy, transform.position);
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(XwingBy, transform.position);
        yield return new WaitForSeconds(5.1f);
        Application.LoadLevel("Level4");
    }
}
