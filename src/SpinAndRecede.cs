/*
 * Yaws the object at -0.5 degrees per second around world up and backs it along its local z at 1
 * unit per second.
 */
using System;
using UnityEngine;

[Serializable]
public class SpinAndRecede : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(0, -0.5f * Time.deltaTime, 0, Space.World);
        transform.Translate(Vector3.back * Time.deltaTime * 1);
    }
}
