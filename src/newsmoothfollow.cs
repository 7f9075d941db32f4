using UnityEngine;

/// <summary>
/// On the main camera of a level. Holds the level's stop triggers, stop positions and scenery
/// packs, keeps the level clock, and eases the camera to the spot of JControlledCar.camview:
/// 1 CubeCamara, 2 BackViewCamara, 3 topviewcamera, 4 levelCompleteCamera.
/// </summary>
public class newsmoothfollow : MonoBehaviour
{
	public static newsmoothfollow myScript;
	/// <summary>
	/// What is left of a countdown from zero, rounded up, so it is the elapsed whole seconds
	/// negated. displayMinutes and displaySeconds split the elapsed time.
	/// </summary>
	public static int roundedRestSeconds;
	public static int displayMinutes;
	public static int displaySeconds;

	public GameObject BusStopTriggers1;
	public GameObject BusStopTriggers2;
	public GameObject BusStopTriggers3;
	public GameObject BusStopTriggers4;
	public GameObject busStopBusPosition1;
	public GameObject busStopBusPosition2;
	public GameObject busStopBusPosition3;
	public GameObject busStopBusPosition4;
	public GameObject pack1;
	public GameObject pack2;
	public GameObject pack3;
	public GameObject pack4;
	public GameObject pack5;
	public GameObject pack6;

	public float damping = 3f;
	private float startTime;

	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		startTime = Time.time;
	}

	void Update ()
	{
		roundedRestSeconds = Mathf.CeilToInt (0 - (Time.time - startTime));
		displayMinutes = -roundedRestSeconds / 60;
		displaySeconds = -roundedRestSeconds % 60;
	}

	void LateUpdate ()
	{
		GameObject spot = null;
		if (JControlledCar.camview == 1) {
			spot = JControlledCar.CubeCamara;
		} else if (JControlledCar.camview == 2) {
			spot = JControlledCar.BackViewCamara;
		} else if (JControlledCar.camview == 3) {
			spot = JControlledCar.topviewcamera;
		} else if (JControlledCar.camview == 4) {
			spot = JControlledCar.levelCompleteCamera;
		}
		if (spot) {
			transform.position = Vector3.Lerp (transform.position, spot.transform.position, Time.deltaTime * damping);
			transform.rotation = Quaternion.Lerp (transform.rotation, spot.transform.rotation, Time.deltaTime * damping);
		}
	}
}
