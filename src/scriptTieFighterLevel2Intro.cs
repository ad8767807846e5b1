/*
 * Flies the object forward along its own z axis at 73.5 units per second while rolling it 7
 * degrees per second around that axis.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTieFighterLevel2Intro : MonoBehaviour
{
    public scriptTieFighterLevel2Intro() {}

    public virtual void Start() {}

    public virtual void Update()
    {
        this.transform.Translate(0, 0, 73.5f * Time.deltaTime);
        this.transform.Rotate(0, 0, 7 * Time.deltaTime);
    }

    public virtual void Main() {}
}
