/*
 * In fixed steps, moves a trench segment along its local back direction at 20 units per second.
 * Once its world z reaches minus 36, it jumps the segment to z 95 so the segment loops; setting
 * stop freezes it in place.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTrench : MonoBehaviour
{
    public bool stop;
    public Transform TTransform;

    public scriptTrench() {}

    public virtual void Awake()
    {
        this.TTransform = this.transform;
    }

    public virtual void FixedUpdate()
    {
        if (!this.stop)
        {
            this.TTransform.Translate(Vector3.back * Time.fixedDeltaTime * 20f);
            if (this.TTransform.position.z <= -36f)
            {
                this.ResetTrench();
            }
        }
    }

    public virtual void ResetTrench()
    {
        // Only z changes, so the segment reappears in the same lane 131 units further along.
        Vector3 position = this.TTransform.position;
        position.z = 95f;
        this.TTransform.position = position;
    }

    public virtual void Main() {}
}
