/*
 * Cycles a Target object through four camera poses: each left click on the Btn_Cam texture
 * advances a counter, and every frame Update eases Target toward the anchor object for the current
 * count.
 */
using UnityEngine;

public class CamScript : MonoBehaviour
{

	public GUITexture  Btn_Cam;
	
	public GameObject Target;
	
	int CamCount;
	
	public GameObject CamAtPos1;
	public GameObject CamAtPos2;
	public GameObject CamAtPos3;
	public GameObject CamAtPos4;

	// Use this for initialization
	void Start ()
	{
		
		// Counting starts at 1, so CamAtPos1 is the first pose Target approaches.
		CamCount = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Mouse position and GetScreenRect are both in screen pixels, so the hit test below
		// compares like with like.
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);
		}
		
		
		if (CamCount == 1) {
			// The blend factor deltaTime*2 is the share of the remaining gap covered per frame. At
			// 60 fps that is about 3.3%, so Target approaches the anchor fast and then slowly.
			Target.transform.localPosition = Vector3.Lerp (Target.transform.localPosition,CamAtPos1.transform.localPosition,Time.deltaTime*2f);
			Target.transform.localRotation = Quaternion.Lerp(Target.transform.localRotation,CamAtPos1.transform.localRotation,Time.deltaTime*2f);
			 
		
	} else if (CamCount == 2) {
			Target.transform.localPosition = Vector3.Lerp (Target.transform.localPosition,CamAtPos2.transform.localPosition,Time.deltaTime*2f);
			Target.transform.localRotation = Quaternion.Lerp(Target.transform.localRotation,CamAtPos2.transform.localRotation,Time.deltaTime*2f);

	} else if (CamCount == 3) {
			Target.transform.localPosition = Vector3.Lerp (Target.transform.localPosition,CamAtPos3.transform.localPosition,Time.deltaTime*2f);
			Target.transform.localRotation = Quaternion.Lerp(Target.transform.localRotation,CamAtPos3.transform.localRotation,Time.deltaTime*2f);
		
	} else if (CamCount == 4) {
			Target.transform.localPosition = Vector3.Lerp (Target.transform.localPosition,CamAtPos4.transform.localPosition,Time.deltaTime*2f);
			Target.transform.localRotation = Quaternion.Lerp(Target.transform.localRotation,CamAtPos4.transform.localRotation,Time.deltaTime*2f);
		
		
	}
		
		
	}
	
	
	
	
	
	void ButtonEventDown (Vector3 Pos)
	{
		if (Btn_Cam.GetScreenRect ().Contains (Pos)) {
			// Wraps the count: 1, 2 and 3 step up by one, and 4 returns to 1, so clicks cycle
			// through the poses 1, 2, 3, 4, 1.
			if (CamCount <= 3) {
				CamCount++;
			} else {
				CamCount = 1;
			}
		}
	}
	
	void CamMove ()
	{
		
	
		
		
	}
	
}
