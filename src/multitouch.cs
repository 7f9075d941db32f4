using UnityEngine;

/// <summary>
/// The on-screen pedals. A pedal is held while a touch, or the held mouse, is over its GUITexture.
/// The forward and reverse buttons set goForward, which decides whether the accelerator drives
/// forward (accelG) or backwards (Is_Reverse).
/// </summary>
public class multitouch : MonoBehaviour
{
	public static GameObject controls;
	public static bool goForward;
	public static bool accelG;
	public static bool Is_Reverse;
	public static bool deAccelG;

	public GUITexture AccelBtn;
	public GUITexture BrakeBtn;

	void Awake ()
	{
		controls = gameObject;
		goForward = true;
	}

	void Update ()
	{
		bool accel = isHeld (AccelBtn);
		accelG = accel && goForward;
		Is_Reverse = accel && !goForward;
		deAccelG = isHeld (BrakeBtn);
	}

	bool isHeld (GUITexture pedal)
	{
		foreach (Touch t in Input.touches) {
			if (t.phase != TouchPhase.Ended && pedal.GetScreenRect ().Contains (t.position)) {
				return true;
			}
		}
		return Input.GetMouseButton (0) && pedal.GetScreenRect ().Contains (Input.mousePosition);
	}
}
