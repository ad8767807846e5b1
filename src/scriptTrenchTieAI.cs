using UnityEngine;

/// <summary>
/// Follow camera logic reused for an enemy: stays distance behind the target at height above it,
/// easing toward both.
/// </summary>
public class scriptTrenchTieAI : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
   
    public void LateUpdate ()
    {
        if (!target)
            return;
   
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
   
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
   
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
   
        // Damp the height
        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
   
        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
   
        // Set the position on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Offsets along the damped yaw, not the target's exact heading, so the follower swings
        // round smoothly.
        transform.position -= currentRotation * Vector3.forward * distance;
   
        // Set the height
        Vector3 pos = transform.position;
        // Height is written last so the damped value overrides the target's y copied above.
        pos.y = currentHeight;
        transform.position = pos;
    }
}
