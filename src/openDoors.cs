/*
 * Swings a vehicle's doors open and, eight seconds later, shut again with iTween, using local
 * targets chosen from the static JControlledCar.selectedbike string. BusDoorsOpen picks the branch
 * for the current truck, starts two-second linear tweens, and schedules bus1DoorsClose by name.
 * That method credits 1000 to the stored dollar total and tweens every door back to its closed
 * pose. Other code reaches an instance through the static mee field, which Start assigns.
 */
using UnityEngine;

public class openDoors : MonoBehaviour
{
	/// <summary>
	/// Null until an instance has run Start; when several instances exist, the last one to start is
	/// the one referenced.
	/// </summary>
	public static openDoors mee;
	public GameObject frontDoor1; 
	/// <summary>
	/// Only the truck4 branches animate this door.
	/// </summary>
	public GameObject frontDoor2;
	public GameObject backDoor1;
	public GameObject backDoor2;

        private void Start()
        {
         mee = this;

        }
	private void test(){
	iTween.RotateTo(frontDoor1,iTween.Hash("y",0,  "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
	iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
	iTween.MoveTo(backDoor2,iTween.Hash("x",1.118144,"z", -0.6927327,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));

	iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
	iTween.MoveTo(backDoor1,iTween.Hash("x",1.118144,"z", -0.1260402,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		
	}
        private void Update()
        {
        }
	/// <summary>
	/// Every tween here lasts 2 seconds with no delay, linear easing and local space. "y" is the
	/// target Euler angle in degrees, and MoveTo sets only x and z, so a door's local height is
	/// kept.
	/// </summary>
	public void BusDoorsOpen(){
		// Comparisons are exact, case-sensitive string matches. A value with no branch starts no
		// tween, yet the close call below is still scheduled.
		if(JControlledCar.selectedbike == "truck2"){
			// truck2 swings frontDoor1 to 250 degrees and turns the back pair in opposite quarter
			// turns, -90 and 90, while both slide to x 0.845.
			iTween.RotateTo(frontDoor1,iTween.Hash("y",250, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",0.845,"z", -0.53 ,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",0.845,"z", -1.57,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck1"){
			// truck1 and truck3 share the same open targets value for value, but as separate
			// branches, so editing one leaves the other unchanged.
			iTween.RotateTo(frontDoor1,iTween.Hash("y",80, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",0.7587134,"z", 0.1633417 ,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",0.7587134,"z",-0.9149179,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck3"){
			iTween.RotateTo(frontDoor1,iTween.Hash("y",80, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",0.7587134,"z", 0.1633417 ,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",0.7587134,"z",-0.9149179,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck4"){
			// truck4 alone has two front doors. They open like the back pair, turning -90 and 90,
			// and slide apart along z to 3.935 and 2.785.
			iTween.RotateTo(frontDoor1,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(frontDoor1,iTween.Hash("x",0.9015455,"z",3.93512,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(frontDoor2,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(frontDoor2,iTween.Hash("x",0.9015455,"z",2.784734,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));

			iTween.RotateTo(backDoor1,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",0.9367827,"z",0.06182007,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",0.9367827,"z",-0.9977128,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck5"){
			iTween.RotateTo(frontDoor1,iTween.Hash("y",80, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			// truck5 reverses the back-door signs, with backDoor2 turning to -90 and backDoor1 to
			// 90.
			iTween.RotateTo(backDoor2,iTween.Hash("y",-90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",0.8727141,"z",-0.9393669,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",90, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",0.8727141,"z",0.1210467,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}
		// Invoke finds the method by its name, so renaming bus1DoorsClose silently stops both the
		// closing and the payment. The tweens end after 2 seconds, so the doors stay fully open
		// for 6 seconds before closing starts. Two calls within 8 seconds queue two closes and
		// credit 2000.
		Invoke("bus1DoorsClose",8);
	}
	public void bus1DoorsClose(){
		// This runs before the truck check, so 1000 is credited for any selectedbike value. GetInt
		// returns 0 for a missing key, so the first credit stores 1000.
		PlayerPrefs.SetInt(gameEnum.myTotalDollars,PlayerPrefs.GetInt(gameEnum.myTotalDollars) + 1000);
		if(JControlledCar.selectedbike == "truck2"){
			// Closing mirrors the truck's open branch: truck2's front door returns to 180 degrees,
			// its back pair to 0, and both slide back to x 1.088508.
			iTween.RotateTo(frontDoor1,iTween.Hash("y",180, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",1.088508,"z",-0.7891597,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",1.088508,"z",-1.346488,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck1"){
			// truck1 and truck3 again share identical targets, and every door returns to angle 0.
			iTween.RotateTo(frontDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",1.088508,"z",-0.09168743,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",1.088508,"z",-0.6565037,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck3"){
			iTween.RotateTo(frontDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",1.088508,"z",-0.09168743,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",1.088508,"z",-0.6565037,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck4"){
			iTween.RotateTo(frontDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			// Both truck4 front doors rotate back to 0 and slide together to z 3.654 and 3.050,
			// reversing the spread they opened with.
			iTween.MoveTo(frontDoor1,iTween.Hash("x",1.210914,"z",3.654279,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(frontDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(frontDoor2,iTween.Hash("x",1.210914,"z",3.049527,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));

			iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",1.221864,"z",-0.1928485,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",1.221864,"z",-0.7557023,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}else if(JControlledCar.selectedbike == "truck5"){
			iTween.RotateTo(frontDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			// truck5 returns both back doors to angle 0, so its reversed signs only affect the
			// opening swing.
			iTween.RotateTo(backDoor2,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor2,iTween.Hash("x",1.118144,"z",-0.6927327,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.RotateTo(backDoor1,iTween.Hash("y",0, "time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
			iTween.MoveTo(backDoor1,iTween.Hash("x",1.118144,"z",-0.1260402,"time", 2,"delay",0, "easetype",iTween.EaseType.linear, "islocal",true));
		}

	}

}
