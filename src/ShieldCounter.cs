/*
 * Keeps a shield count that starts at 3 and drops by one for each trigger contact with a
 * TieFighter-tagged object. Once the count reaches zero or below, the next Update destroys the
 * object, so three such hits remove it.
 */
using System;
using UnityEngine;

[Serializable]
public class ShieldCounter : MonoBehaviour
{
    public int shieldStrength;

    public ShieldCounter()
    {
        shieldStrength = 3;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "TieFighter")
        {
            shieldStrength--;
        }
    }

    public virtual void Update()
    {
        if (shieldStrength <= 0)
        {
            Destroy(gameObject);
        }
    }
}
