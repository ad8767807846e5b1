/*
 * Each frame, measures the straight-line distance from this object to the first object tagged
 * ExhaustPort and draws that number in red near the top center of the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPortDistance : MonoBehaviour
{
    private float dist;
    public Font font;

    public scriptPortDistance() {}

    public virtual void Start() {}

    public virtual void Update()
    {
        GameObject port = GameObject.FindWithTag("ExhaustPort");
        // When no port is found, the last distance stays on screen; it starts at zero.
        if (port)
        {
            this.dist = Vector3.Distance(this.transform.position, port.transform.position);
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin.font = this.font;
        GUI.color = Color.red;
        GUI.Label(new Rect(Screen.width / 2 - 135, 25, 300, 60), string.Empty + this.dist);
    }

    public virtual void Main() {}
}
