/*
 * Backs the object along its local z at 60.25 units per second and rolls it 2.25 degrees per
 * second about z, holding world y at no less than -1.1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel2IntroB : MonoBehaviour
{
    public AudioClip TieFlyby;

    public AudioClip PickUp;

    public AudioClip FightersComing;

    /// <summary>
    /// Each wait adds to the one before, so PickUp plays at 2 s, FightersComing at 6 s and TieFlyby
    /// at 10 s, and Level2 loads at 14 s.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        AudioSource.PlayClipAtPoint(PickUp, transform.position);
        yield return new WaitForSeconds(4);
        AudioSource.PlayClipAtPoint(FightersComing, transform.position);
        yield return new WaitForSeconds(4);
        AudioSource.PlayClipAtPoint(TieFlyby, transform.position);
        yield return new WaitForSeconds(4);
        Application.LoadLevel("Level2");
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, -60.25f * Time.deltaTime);
        transform.Rotate(0, 0, 2.25f * Time.deltaTime);
        if (transform.position.y <= -1.1f)
        {
            Vector3 position = transform.position;
            position.y = -1.1f;
            transform.position = position;
        }
    }
}
