/*
 * Lowers the object along its local down axis at 0.25 units per second while holding world y at no
 * less than -1.1. Level1 loads 14 seconds after start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel1Intro1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(14);
        Application.LoadLevel("Level1");
    }

    public virtual void Update()
    {
        transform.Translate(0, -0.25f * Time.deltaTime, 0);
        if (transform.position.y <= -1.1f)
        {
            Vector3 position = transform.position;
            position.y = -1.1f;
            transform.position = position;
        }
    }
}
