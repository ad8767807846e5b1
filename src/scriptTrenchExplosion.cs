/*
 * Each frame, moves the object along its local forward direction at 20 units per second, the same
 * rate at which the trench pieces scroll.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTrenchExplosion : MonoBehaviour
{
    public scriptTrenchExplosion() {}

    public virtual void Update()
    {
        this.transform.Translate(Vector3.forward * Time.deltaTime * 20f);
    }

    public virtual void Main() {}
}
