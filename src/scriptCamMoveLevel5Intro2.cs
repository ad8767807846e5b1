/*
 * Plays Stabilize at 1 second and TakeThem at 7 seconds after start. The coroutine then ends and
 * the object stays in place.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel5Intro2 : MonoBehaviour
{
    public AudioClip Stabilize;

    public AudioClip TakeThem;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(Stabilize, transform.position);
        yield return new WaitForSeconds(6);
        AudioSource.PlayClipAtPoint(TakeThem, transform.position);
    }
}
