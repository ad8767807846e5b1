// Stand-in for the engine maker's sample touch-pad script, which no registry serves: a small
// working replacement written from its callers (position and IsFingerDown).
using UnityEngine;

/// <summary>
/// A touch pad on an object with a GUITexture. A touch that begins inside the texture's screen rect
/// takes the pad; while that finger is down, position is its offset from the rect's centre over half
/// the rect's size, each axis clamped to -1..1.
/// </summary>
public class Joystick : MonoBehaviour
{
	public Vector2 position;
	int finger = -1;

	public bool IsFingerDown() => finger >= 0;

	void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (finger < 0 && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
				finger = touch.fingerId;
			if (touch.fingerId != finger) continue;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				finger = -1;
				position = new Vector2(0, 0);
				continue;
			}
			Rect r = guiTexture.GetScreenRect();
			position = new Vector2(Mathf.Clamp((touch.position.x - r.x - r.width / 2) / (r.width / 2), -1, 1),
				Mathf.Clamp((touch.position.y - r.y - r.height / 2) / (r.height / 2), -1, 1));
		}
	}
}
