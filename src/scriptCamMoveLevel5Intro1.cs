/*
 * Moves the object along local negative x at 10 units per second and destroys it after 6 seconds,
 * about 60 units on.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel5Intro1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(6);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Translate(-10 * Time.deltaTime, 0, 0);
    }
}
