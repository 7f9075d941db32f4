/*
 * On R, halts the rigidbody, keeps only yaw rotation and lifts the object one unit, righting it
 * after a flip.
 */
using UnityEngine;

public class JFlipBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown("r")){
            	rigidbody.velocity = Vector3.zero; 
       	  
			Vector3 rotation = transform.localRotation.eulerAngles;
            rotation.x = 0;
            // Yaw nudges by the Horizontal axis times 5 degrees, wrapped into 0 to 360.
            rotation.y = Mathf.Repeat(rotation.y + Input.GetAxis("Horizontal") * 5, 360);
            rotation.z = 0;
            transform.localRotation = Quaternion.Euler(rotation);
			transform.localPosition = transform.localPosition + Vector3.up; 
		}

}
}
