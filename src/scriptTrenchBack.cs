/*
 * Runs the same loop as scriptTrench but moves along local forward. The wrap still tests world z
 * at minus 36 and resets to 95, so it fires only if local forward carries the object down toward
 * world minus z.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTrenchBack : MonoBehaviour
{
    public bool stop;
    public Transform TTransform;

    public scriptTrenchBack() {}

    public virtual void Awake()
    {
        this.TTransform = this.transform;
    }

    public virtual void FixedUpdate()
    {
        if (!this.stop)
        {
            this.TTransform.Translate(Vector3.forward * Time.fixedDeltaTime * 20f);
            if (this.TTransform.position.z <= -36f)
            {
                this.ResetTrench();
            }
        }
    }

    public virtual void ResetTrench()
    {
        Vector3 position = this.TTransform.position;
        // Only z changes; x and y are kept, a 131 unit jump from minus 36.
        position.z = 95f;
        this.TTransform.position = position;
    }

    public virtual void Main() {}
}
