/*
 * Drifts a wreck forward and up in world space at 8 units per second on each axis, tumbles it on
 * its own x and z axes, and schedules its destruction 8 seconds ahead.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTieAdvancedDead : MonoBehaviour
{
    public scriptTieAdvancedDead() {}

    public virtual void Start() {}

    public virtual void Update()
    {
        this.transform.Translate((Vector3.forward * Time.deltaTime) * 8f, Space.World);
        this.transform.Translate((Vector3.up * Time.deltaTime) * 8f, Space.World);
        this.transform.Rotate(5f, 0, 10 * Time.deltaTime * 25f, Space.Self);
        UnityEngine.Object.Destroy(this.gameObject, 8f);
    }

    public virtual void Main() {}
}
