/*
 * Rolls the object 5 degrees per second. It activates MainCam after 3.2 seconds and destroys
 * itself 0.4 seconds later, at 3.6 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel4Intro1 : MonoBehaviour
{
    public GameObject MainCam;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3.2f);
        MainCam.active = true;
        yield return new WaitForSeconds(0.4f);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Rotate(0, 0, 5 * Time.deltaTime);
    }
}
