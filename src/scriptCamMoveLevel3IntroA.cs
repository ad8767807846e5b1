/*
 * Removes its own object seven seconds after it starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel3IntroA : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(7);
        Destroy(gameObject);
    }
}
