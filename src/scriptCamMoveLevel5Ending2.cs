/*
 * Plays ShipFlyby at 2.5 seconds and again at 15.5 seconds after start, then loads Level5Score at
 * 34 seconds. Update does no work.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel5Ending2 : MonoBehaviour
{
    public AudioClip ShipFlyby;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2.5f);
        AudioSource.PlayClipAtPoint(ShipFlyby, transform.position);
        yield return new WaitForSeconds(13);
        AudioSource.PlayClipAtPoint(ShipFlyby, transform.position);
        yield return new WaitForSeconds(18.5f);
        Application.LoadLevel("Level5Score");
    }

    public virtual void Update()
    {
    }
}
