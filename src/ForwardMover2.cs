/*
 * Moves the object along its local forward axis at 8 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class ForwardMover2 : MonoBehaviour
{
    public virtual void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * 8);
    }
}
