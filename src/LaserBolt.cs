/*
 * Moves a laser bolt forward every frame. When its trigger touches an object carrying one of five
 * tags, it spawns an impact effect and sound, then removes the bolt. Every frame also requests
 * destruction after a three-second delay, so bolts that hit nothing still disappear. Objects with
 * any other tag let the bolt pass through untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserBolt : MonoBehaviour
{
    public Transform damageFX;

    public Transform RLaserTransform;

    public AudioClip damageFXSound;

    public virtual void Awake()
    {
        // Cached once so Update and OnTriggerEnter reuse the same Transform reference.
        RLaserTransform = transform;
    }

    public virtual void Update()
    {
        // 10 * 9 gives 90 units per second along the bolt's local z axis.
        RLaserTransform.Translate(0, 0, 10 * Time.deltaTime * 9);
        Destroy(gameObject, 3.0f);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "TieFighter")
        {
            // The effect and the sound both depend on damageFX being assigned, but the bolt is
            // destroyed whether or not it is.
            if (damageFX)
            {
                Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
                AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
            }

            Destroy(gameObject);
        }

        if (other.gameObject.tag == "DSTurboLaser")
        {
            if (damageFX)
            {
                Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
                AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
            }

            Destroy(gameObject);
        }

        if (other.gameObject.tag == "DeflectionTower")
        {
            if (damageFX)
            {
                Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
                AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
            }

            Destroy(gameObject);
        }

        if (other.gameObject.tag == "DStarSurface")
        {
            if (damageFX)
            {
                Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
                AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
            }

            Destroy(gameObject);
        }

        if (other.gameObject.tag == "TrenchBar")
        {
            if (damageFX)
            {
                Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
                AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
            }

            Destroy(gameObject);
        }
    }
}
