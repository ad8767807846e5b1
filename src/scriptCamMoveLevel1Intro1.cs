using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptCamMoveLevel1Intro1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // Level1 loads 14 seconds after this scene starts.
        yield return new WaitForSeconds(14);
        Application.LoadLevel("Level1");
    }

    public virtual void Update()
    {
        float minY = 0;
        Vector3 position = default(Vector3);
        float assignedY = 0;
        Vector3 assignedPosition = default(Vector3);

        transform.Translate(0, -0.25f * Time.deltaTime, 0);
        // World y floor of -1.1; unrotated, sinking 0.25 per second from y 0 reaches it after 4.4
        // s.
        if (transform.position.y <= -1.1f)
        {
            minY = -1.1f;
            position = transform.position;
            position.y = assignedY = minY;
            assignedPosition = transform.position = position;
        }
    }
}
