using UnityEngine;

/// <summary>
/// The steering wheel. A touch that begins on the wheel turns it as it is dragged round the wheel's
/// centre; wheelAngle is in degrees, clockwise positive, and goes back to 0 once the touch lifts.
/// </summary>
public class steerworking : MonoBehaviour
{
	public static float wheelAngle;

	public GUITexture SteeringWheel;
	private int fingerId = -1;
	private float lastAngle;

	void Awake ()
	{
		wheelAngle = 0;
	}

	void Update ()
	{
		foreach (Touch t in Input.touches) {
			if (fingerId == -1 && t.phase == TouchPhase.Began && SteeringWheel.GetScreenRect ().Contains (t.position)) {
				fingerId = t.fingerId;
				lastAngle = angleOf (t.position);
			} else if (t.fingerId == fingerId && t.phase == TouchPhase.Ended) {
				fingerId = -1;
				wheelAngle = 0;
			} else if (t.fingerId == fingerId) {
				float angle = angleOf (t.position);
				wheelAngle += Mathf.DeltaAngle (angle, lastAngle);
				lastAngle = angle;
			}
		}
	}

	/// <summary>
	/// The counter-clockwise angle of a screen point round the wheel's centre.
	/// </summary>
	float angleOf (Vector2 point)
	{
		Rect r = SteeringWheel.GetScreenRect ();
		return Mathf.Atan2 (point.y - (r.y + r.height / 2), point.x - (r.x + r.width / 2)) * Mathf.Rad2Deg;
	}
}
