/*
 * On start, sets the static SceneManager shield value to 200 for the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptSetShield : MonoBehaviour
{
    public scriptSetShield() {}

    public virtual void Start()
    {
        SceneManager.shield = 200;
    }

    public virtual void Main() {}
}
