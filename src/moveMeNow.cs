using UnityEngine;

public class moveMeNow : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only x follows moveCamPos, scaled by 3. For example, 0.5 gives x = 1.5, while y and z
		// stay put.
		transform.localPosition = new Vector3 (JControlledCar.moveCamPos * 3,transform.localPosition.y,transform.localPosition.z);
	}
}
