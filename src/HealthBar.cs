/*
 * Shows one of three health bar objects each frame based on JControlledCar.crashPointsNum and
 * JControlledCar.Is_PlayGUI.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

	/// <summary>
	/// Must hold at least three entries, since indexes 0, 1 and 2 are used.
	/// </summary>
	public GameObject[] Bars;

	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// With no crash points, bar 0 shows only while the play GUI is active; otherwise all bars
		// hide.
		if(JControlledCar.crashPointsNum == 0 && JControlledCar.Is_PlayGUI) 
		{
			Bars[1].gameObject.SetActive (false);
			Bars[2].gameObject.SetActive (false);
			Bars[0].gameObject.SetActive (true);
		}
		else if(JControlledCar.crashPointsNum == 0 && !JControlledCar.Is_PlayGUI) 
		{
			Bars[1].gameObject.SetActive (false);
			Bars[2].gameObject.SetActive (false);
			Bars[0].gameObject.SetActive (false);
		}
		else if(JControlledCar.crashPointsNum == 1) 
		{
			Bars[1].gameObject.SetActive (true);
			Bars[2].gameObject.SetActive (false);
			Bars[0].gameObject.SetActive (false);
		}
		else if(JControlledCar.crashPointsNum == 2) 
		{
			Bars[1].gameObject.SetActive (false);
			Bars[2].gameObject.SetActive (true);
			Bars[0].gameObject.SetActive (false);
		}
		else if(JControlledCar.crashPointsNum == 3) 
		{
			
		}
	}
}
