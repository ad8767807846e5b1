/*
 * Turns the object in two damped steps each LateUpdate, and only while target is set and smooth is
 * true. While z is at least 20 it sometimes turns toward target; while z is at most 10 it usually
 * turns toward avoid1. Between those bands neither step changes the rotation.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;

    public float damping;

    public bool smooth;

    public Transform avoid1;

    public Transform avoid2;

    public SmoothLookAt()
    {
        damping = 6.0f;
        smooth = true;
    }

    public virtual void LateUpdate()
    {
        Quaternion targetRotation = transform.rotation;
        Transform avoidTarget = null;
        Quaternion avoidRotation = default(Quaternion);

        if (target && smooth)
        {
            if (transform.position.z >= 20)
            {
                // Range(0,10) <= 1.5 passes on about 15% of frames; on the others targetRotation
                // stays the current rotation and the slerp does nothing.
                if (UnityEngine.Random.Range(0f, 10f) <= 1.5f)
                {
                    targetRotation = Quaternion.LookRotation(target.position - transform.position);
                }
            }

            // The slerp factor is deltaTime * damping, so at 60 fps with damping 6 each step
            // closes 10% of the remaining angle.
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * damping);
            avoidTarget = avoid1;
            avoidRotation = transform.rotation;
            if (transform.position.z <= 10)
            {
                // Passes on about 89% of frames, so close in the object mostly swings toward
                // avoid1.
                if (UnityEngine.Random.Range(0f, 10f) <= 8.9f)
                {
                    avoidRotation = Quaternion.LookRotation(avoidTarget.position - transform.position);
                }
            }

            transform.rotation = Quaternion.Slerp(transform.rotation, avoidRotation, Time.deltaTime * damping);
        }
    }

    public virtual void Start()
    {
        if (rigidbody)
        {
            // Frozen so physics does not add spin on top of the rotation set in LateUpdate.
            rigidbody.freezeRotation = true;
        }
    }
}
