/*
 * Turns the object at -2 degrees per second about both local y and z, and destroys it after 14
 * seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel5Ending : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(14);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Rotate(0, -2 * Time.deltaTime, -2 * Time.deltaTime);
    }
}
