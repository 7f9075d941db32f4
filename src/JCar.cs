using UnityEngine;

/// <summary>
/// Base of the player's bus: wheels, gears and motor. Gear 0 is reverse, so its ratio is negative.
/// The front wheels steer; the wheels that wheelDrive names get the motor torque.
/// </summary>
public class JCar : MonoBehaviour
{
	public WheelData[] wheels;
	public JWheelType wheelDrive = JWheelType.Back;
	public GameObject checkForActive;
	public float[] gears = new float[] { -3.5f, 3.5f, 2.2f, 1.5f, 1.1f, 0.9f };
	public float maxSteerAngle = 30f;
	public float idleRPM = 800f;

	public int CurrentGear;
	public float MotorRPM;

	/// <summary>
	/// Readies the car: first gear, idle RPM, and no torque or steer on any wheel.
	/// </summary>
	protected void StartBase ()
	{
		CurrentGear = 1;
		MotorRPM = idleRPM;
		foreach (WheelData w in wheels) {
			w.col.motorTorque = 0;
			w.col.brakeTorque = 0;
			w.col.steerAngle = 0;
		}
	}

	/// <summary>
	/// steer is -1 to 1 of maxSteerAngle on the front wheels. The driven wheels get power times the
	/// current gear's ratio, the others none. MotorRPM follows the driven wheels' rpm through the
	/// ratio and never falls under idle.
	/// </summary>
	protected void HandleMotor (float steer, float power)
	{
		float ratio = gears [CurrentGear];
		float wheelRPM = 0;
		int driven = 0;
		foreach (WheelData w in wheels) {
			if (w.front) {
				w.col.steerAngle = steer * maxSteerAngle;
			}
			if (wheelDrive == JWheelType.All || (wheelDrive == JWheelType.Front) == w.front) {
				w.col.motorTorque = power * ratio;
				wheelRPM += w.col.rpm;
				driven++;
			} else {
				w.col.motorTorque = 0;
			}
		}
		if (driven > 0) {
			wheelRPM /= driven;
		}
		MotorRPM = Mathf.Max (idleRPM, Mathf.Abs (wheelRPM * ratio));
	}

	protected void ShiftUp ()
	{
		if (CurrentGear < gears.Length - 1) {
			CurrentGear++;
		}
	}

	protected void ShiftDown ()
	{
		if (CurrentGear > 0) {
			CurrentGear--;
		}
	}
}
