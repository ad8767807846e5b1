/*
 * Slides the logo along world minus z at 200 units per second until its z drops below 1, while
 * spinning it around its own y axis at 20.5 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptRebelLogo : MonoBehaviour
{
    public Transform YavinTransform;

    public scriptRebelLogo() {}

    public virtual void Awake()
    {
        this.YavinTransform = this.transform;
    }

    public virtual void Update()
    {
        // The check runs before the move, so the last step can pass below 1 by up to one frame's
        // travel.
        if (this.YavinTransform.position.z >= 1f)
        {
            this.YavinTransform.Translate((Vector3.back * 200f) * Time.deltaTime, Space.World);
        }
        this.YavinTransform.Rotate(0, -20.5f * Time.deltaTime, 0, Space.Self);
    }

    public virtual void Main() {}
}
