/*
 * Rolls the object at -3 degrees per second about local z while a timed sequence runs: gotOne
 * plays at 1 s, Hit at 6 s, and Level3 loads at 15 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel3IntroB : MonoBehaviour
{
    public AudioClip gotOne;

    public AudioClip Hit;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(gotOne, transform.position);
        yield return new WaitForSeconds(5);
        AudioSource.PlayClipAtPoint(Hit, transform.position);
        yield return new WaitForSeconds(9);
        Application.LoadLevel("Level3");
    }

    public virtual void Update()
    {
        transform.Rotate(0, 0, -3 * Time.deltaTime);
    }
}
