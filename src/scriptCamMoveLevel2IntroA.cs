/*
 * Plays XwingFlyby once, then moves the object along its local x at 65.4 units per second while
 * turning it 2.25 degrees per second about that same axis. World y is held at no less than -1.1,
 * and the object is destroyed after 7 seconds, about 458 units of travel.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel2IntroA : MonoBehaviour
{
    public AudioClip XwingFlyby;

    public virtual IEnumerator Start()
    {
        AudioSource.PlayClipAtPoint(XwingFlyby, transform.position);
        yield return new WaitForSeconds(7);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Translate(65.4f * Time.deltaTime, 0, 0);
        transform.Rotate(2.25f * Time.deltaTime, 0, 0);
        if (transform.position.y <= -1.1f)
        {
            Vector3 position = transform.position;
            position.y = -1.1f;
            transform.position = position;
        }
    }
}
