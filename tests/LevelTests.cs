/*
 * Plays levels through touch, key, trigger and collision commands and checks how the bus, cameras,
 * bus stops, damage, pause screen and destination respond. Most tests start level 2 of theme 1
 * after seeding its unlock, since level 1 opens frozen behind its help text. Car and Wheel fetch
 * the live controller and wheel colliders so asserts can read torque, steering, drag and gear
 * directly. Serve runs one whole stop cycle, and AssertNear compares vectors axis by axis.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static JControlledCar Car ()
	{
		return Script<JControlledCar> ();
	}

	static WheelCollider Wheel (string name)
	{
		return Find (name).GetComponent<WheelCollider> ();
	}

	/// <summary>
	/// One full stop: arm it by its trigger, park, then wait 10.5 seconds, the point at which the
	/// parking test sees the door shut and the bus released.
	/// </summary>
	static void Serve (int stop)
	{
		Run ("trigger BusStopTriggers" + stop, "tap ParkNow", "wait 10.5");
	}

	/// <summary>
	/// Each axis may differ by up to within, 0.05 by default, so small drift from physics steps
	/// does not fail the comparison.
	/// </summary>
	static void AssertNear (Vector3 expected, Vector3 actual, float within = 0.05f)
	{
		Assert.InRange (actual.x, expected.x - within, expected.x + within);
		Assert.InRange (actual.y, expected.y - within, expected.y + within);
		Assert.InRange (actual.z, expected.z - within, expected.z + within);
	}

	[Fact]
	public void ALevelStartsWithControlsTheFirstStopsPassengersAndItsTriggerArmed ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);

		// A fresh level runs at normal time with controls shown, only stop 1's boarding passenger
		// and trigger active, and no park, fail or pause screen.
		Assert.Equal ("LEVEL1_2", Player.Scene);
		Assert.Equal (1, Time.timeScale);
		Assert.True (multitouch.controls.activeInHierarchy);
		Assert.True (Find ("PlayArea_GUI").activeSelf);
		Assert.True (Find ("PassengerU1_0").activeSelf);
		Assert.False (Find ("PassengerU2_0").activeSelf);
		Assert.False (Find ("PassengerD1_0").activeSelf);
		Assert.False (Find ("CharactersInBus").activeSelf);
		Assert.True (Find ("BusStopTriggers1").activeSelf);
		Assert.False (Find ("BusStopTriggers2").activeSelf);
		Assert.False (Find ("ParkNow").activeSelf);
		Assert.False (Find ("levelfailpage").activeSelf);
		Assert.False (Find ("PauseScreen").activeSelf);
		Assert.True (Find ("Main Camera").audio.isPlaying);
	}

	[Fact]
	public void LevelOneWaitsFrozenBehindItsHelpUntilOk ()
	{
		// Level 1 of theme 1 opens with time stopped and the driving controls hidden until its
		// help is dismissed.
		PlayLevel (1, 1);
		Assert.Equal (0, Time.timeScale);
		Assert.False (multitouch.controls.activeSelf);
		Assert.False (Find ("ForwardBtn").activeSelf);

		// A pause tap while the help is up leaves the remaining-seconds value at 0, and the pause
		// screen is still closed after HelpOkBtn.
		Run ("tap pause", "wait 2");
		Assert.Equal (0, newsmoothfollow.roundedRestSeconds);
		Run ("tap HelpOkBtn", "wait 1");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Find ("HelpText").activeSelf);
		Assert.True (multitouch.controls.activeSelf);
		Assert.True (Find ("ReverseBtn").activeSelf);
		Assert.False (Find ("PauseScreen").activeSelf);
	}

	[Fact]
	public void PedalsWheelAndDirectionButtonsReachTheWheels ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		JControlledCar car = Car ();
		WheelCollider rear = Wheel ("WheelRL"), front = Wheel ("WheelFL");

		// Forward acceleration drives only the rear wheels, with 3.3 times the first gear ratio,
		// and drag stays at 0.5 while driving.
		Run ("down AccelBtn", "wait 0.1");
		Assert.True (multitouch.accelG);
		Assert.Equal (3.3f * car.gears [0], rear.motorTorque, 3);
		Assert.Equal (0, front.motorTorque);
		Assert.Equal (0.5f, car.rigidbody.drag);

		// In reverse the factor is 3 on the second gear ratio.
		Run ("up AccelBtn", "tap ReverseBtn", "down AccelBtn", "wait 0.1");
		Assert.False (multitouch.goForward);
		Assert.True (multitouch.Is_Reverse);
		Assert.Equal (3f * car.gears [1], rear.motorTorque, 3);

		// Braking raises drag to 5 and cuts the motor torque to 0.
		Run ("up AccelBtn", "down BrakeBtn", "wait 0.1");
		Assert.True (multitouch.deAccelG);
		Assert.Equal (5, car.rigidbody.drag);
		Assert.Equal (0, rear.motorTorque);

		// Dragging the wheel from (0, 30) by (30, -30) turns it to 90 degrees and steers the front
		// wheels to -0.6 of maxSteerAngle; the rear wheels do not steer, and releasing returns the
		// wheel to 0.
		Run ("up BrakeBtn", "down SteeringWheel 0 30", "move SteeringWheel 30 -30", "wait 0.1");
		Assert.Equal (90, steerworking.wheelAngle, 1);
		Assert.Equal (-0.6f * car.maxSteerAngle, front.steerAngle, 2);
		Assert.Equal (0, rear.steerAngle);
		Run ("up SteeringWheel");
		Assert.Equal (0, steerworking.wheelAngle);

		// ForwardBtn undoes the reverse selection.
		Run ("tap ForwardBtn");
		Assert.True (multitouch.goForward);
	}

	[Fact]
	public void TheGearboxShiftsByDirectionAndRpmUnlessManual ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		JControlledCar car = Car ();
		WheelCollider[] rear = { Wheel ("WheelRL"), Wheel ("WheelRR") };

		// Automatic reverse starts in gear 1; forcing both rear wheels to 1000 rpm shifts up to 2
		// within 0.05 seconds, and 100 rpm shifts back down to 1.
		Run ("tap ReverseBtn", "down AccelBtn", "wait 0.1");
		Assert.Equal (1, car.CurrentGear);
		foreach (WheelCollider w in rear)
			w.rpm = 1000;
		Run ("wait 0.05");
		Assert.Equal (2, car.CurrentGear);
		foreach (WheelCollider w in rear)
			w.rpm = 100;
		Run ("wait 0.05");
		Assert.Equal (1, car.CurrentGear);

		// G switches to manual, so the gear stays at 1 after choosing forward and the torque uses
		// gear 1's ratio with the factor -3.3.
		Run ("up AccelBtn", "tap ForwardBtn", "key g", "down AccelBtn", "wait 0.1");
		Assert.False (car.automatic);
		Assert.Equal (1, car.CurrentGear);
		Assert.Equal (-3.3f * car.gears [1], rear [0].motorTorque, 3);
		// Six page-up presses from gear 1 reach the last gear, and seven page-down presses then
		// bring it to 0.
		for (int i = 0; i < 6; i++)
			Run ("key page up");
		Assert.Equal (car.gears.Length - 1, car.CurrentGear);
		for (int i = 0; i < 7; i++)
			Run ("key page down");
		Assert.Equal (0, car.CurrentGear);

		// G again restores automatic, which stays in gear 0 and pushes with 3.3 times gear 0's
		// ratio.
		Run ("key g", "wait 0.1");
		Assert.Equal (0, car.CurrentGear);
		Assert.Equal (3.3f * car.gears [0], rear [0].motorTorque, 3);
	}

	[Fact]
	public void TorqueGoesOnlyToTheWheelsThatWheelDriveNames ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		JControlledCar car = Car ();
		WheelCollider rear = Wheel ("WheelRR"), front = Wheel ("WheelFR");
		// The default wheelDrive is Back; each T press steps Back, Front, All and back to Back,
		// and under All the front and rear wheels get equal torque.
		Run ("down AccelBtn", "wait 0.1");
		Assert.Equal (JWheelType.Back, car.wheelDrive);
		Assert.NotEqual (0, rear.motorTorque);
		Assert.Equal (0, front.motorTorque);

		Run ("key t");
		Assert.Equal (JWheelType.Front, car.wheelDrive);
		Assert.Equal (0, rear.motorTorque);
		Assert.NotEqual (0, front.motorTorque);
		Run ("key t");
		Assert.Equal (JWheelType.All, car.wheelDrive);
		Assert.Equal (rear.motorTorque, front.motorTorque);
		Assert.NotEqual (0, rear.motorTorque);
		Run ("key t");
		Assert.Equal (JWheelType.Back, car.wheelDrive);
	}

	[Fact]
	public void RPutsTheBusBackUprightOnItsHeading ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		GameObject bus = Find ("Bus");
		// The bus is tipped by 40 and 170 degrees and is moving; R, with Horizontal held at 1,
		// clears pitch and roll, leaves a heading of 3 degrees, lifts the bus one unit and stops
		// it.
		bus.transform.localEulerAngles = new Vector3 (40, 358, 170);
		bus.rigidbody.velocity = new Vector3 (1, 2, 3);
		Vector3 before = bus.transform.localPosition;

		Run ("axis Horizontal 1", "key r");

		AssertNear (new Vector3 (0, 3, 0), bus.transform.localEulerAngles);
		AssertNear (before + Vector3.up, bus.transform.localPosition);
		AssertNear (Vector3.zero, bus.rigidbody.velocity);
	}

	[Fact]
	public void CamerasCycleFollowAndLean ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		// View 1 is the default, and a tap at screen point (40, 750) switches to view 3 and back.
		Assert.Equal (1, JControlledCar.camview);

		Run ("tap 40 750");
		Assert.Equal (3, JControlledCar.camview);
		Run ("tap 40 750");
		Assert.Equal (1, JControlledCar.camview);
		// Reversing switches to view 2 within 3 seconds, with the main camera placed on
		// BackViewCamara.
		Run ("tap ReverseBtn", "wait 3");
		Assert.Equal (2, JControlledCar.camview);
		AssertNear (Find ("BackViewCamara").transform.position, Find ("Main Camera").transform.position);

		// Btn_Cam steps CamScript's offset: one press gives (0, 2, 0), and four presses in all
		// bring it back to zero.
		Run ("tap Btn_Cam", "wait 4");
		AssertNear (new Vector3 (0, 2, 0), Find ("CamScript").transform.localPosition);
		Run ("tap Btn_Cam", "tap Btn_Cam", "tap Btn_Cam", "wait 4");
		AssertNear (Vector3.zero, Find ("CamScript").transform.localPosition);
		// CamScript is set to -10 degrees and CamAtPos1 to +10; a quarter second later CamScript's
		// heading must lie between the two.
		Find ("CamScript").transform.localEulerAngles = new Vector3 (0, 350, 0);
		Find ("CamAtPos1").transform.localEulerAngles = new Vector3 (0, 10, 0);
		Run ("wait 0.25");
		Assert.InRange (Mathf.DeltaAngle (0, Find ("CamScript").transform.localEulerAngles.y), -10f, 10f);

		// The same steering drag as in the pedal test leans moveMeNow to x = -1.8.
		Run ("down SteeringWheel 0 30", "move SteeringWheel 30 -30", "wait 0.1");
		Assert.Equal (-1.8f, Find ("moveMeNow").transform.localPosition.x, 2);
	}

	[Fact]
	public void TheArmedStopShowsParkNowAndParkingServesTheStop ()
	{
		PlayLevel (1, 1);
		// Level 1 needs its help dismissed before driving; arming stop 1 by its trigger shows
		// ParkNow.
		Run ("tap HelpOkBtn", "trigger BusStopTriggers1");
		Assert.True (Find ("ParkNow").activeSelf);

		// Parking places the bus on busStopBusPosition1 in x and z, makes it kinematic, switches
		// to view 4, starts the boarding walk, shows the alighting passenger and the riders, and
		// arms stop 2's trigger.
		Run ("tap ParkNow", "wait 0.5");
		GameObject bus = Find ("Bus");
		Assert.False (Find ("ParkNow").activeSelf);
		Assert.Equal (4, JControlledCar.camview);
		Assert.True (bus.rigidbody.isKinematic);
		Assert.Equal (Find ("busStopBusPosition1").transform.position.x, bus.transform.position.x, 2);
		Assert.Equal (Find ("busStopBusPosition1").transform.position.z, bus.transform.position.z, 2);
		Assert.True (Find ("PassengerU1_2").GetComponent<Animator> ().GetBool ("walk"));
		Assert.True (Find ("PassengerD1_0").activeSelf);
		Assert.True (Find ("CharactersInBus").activeSelf);
		Assert.False (Find ("BusStopTriggers1").activeSelf);
		Assert.True (Find ("BusStopTriggers2").activeSelf);
		// Timeline from the ParkNow tap: door open at 80 degrees by 2.5 seconds, passenger at (1,
		// 0, 0) and 1000 coins by 8.5, door shut, view 1 and the bus free again by 10.5.
		Run ("wait 2");
		Assert.Equal (80, Find ("frontDoor1").transform.localEulerAngles.y, 1);

		Run ("wait 6");
		AssertNear (new Vector3 (1, 0, 0), Find ("PassengerU1_0").transform.position);
		Assert.Equal (1000, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
		Run ("wait 2");
		Assert.Equal (0, Find ("frontDoor1").transform.localEulerAngles.y, 1);
		Assert.Equal (1, JControlledCar.camview);
		Assert.False (bus.rigidbody.isKinematic);
		Assert.False (Find ("PassengerU1_0").activeSelf);
		// When the stop ends, the next stop's boarding passenger appears and this stop's alighting
		// and riding figures hide.
		Assert.True (Find ("PassengerU2_0").activeSelf);
		Assert.False (Find ("PassengerD1_0").activeSelf);
		Assert.False (Find ("CharactersInBus").activeSelf);

		// Level 1 has two stops: serving stop 2 adds another 1000 to reach 2000 and ends the level
		// within 11.5 seconds of its ParkNow tap.
		Serve (2);
		Run ("wait 1");
		Assert.Equal ("levelcomplete", Player.Scene);
		Assert.Equal (2000, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
	}

	[Fact]
	public void StopsArmInOrderAndTheLevelsStopCountCompletesIt ()
	{
		// Level 2 has three stops; each served stop disarms its trigger and arms the next, and
		// only the third completes the level.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);

		Serve (1);
		Assert.True (Find ("BusStopTriggers2").activeSelf);
		Assert.False (Find ("BusStopTriggers3").activeSelf);
		Serve (2);
		Assert.False (Find ("BusStopTriggers2").activeSelf);
		Assert.True (Find ("BusStopTriggers3").activeSelf);
		Run ("wait 2");
		Assert.Equal ("LEVEL1_2", Player.Scene);
		Serve (3);
		Run ("wait 1");
		Assert.Equal ("levelcomplete", Player.Scene);
	}

	[Fact]
	public void DoorsFollowTheBusModel ()
	{
		// Bus 4 is unlocked and picked by PlayLevel's three Next taps; its frontDoor2 is checked
		// by local position, which differs between 2.5 and 10.5 seconds after parking.
		PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
		PlayLevel (1, 1, 4);
		Assert.Equal ("truck4", JControlledCar.selectedbike);

		Run ("tap HelpOkBtn", "trigger BusStopTriggers1", "tap ParkNow", "wait 2.5");
		AssertNear (new Vector3 (0.9015455f, 0, 2.784734f), Find ("frontDoor2").transform.localPosition);
		Run ("wait 8");
		AssertNear (new Vector3 (1.210914f, 0, 3.049527f), Find ("frontDoor2").transform.localPosition);
	}

	[Fact]
	public void AStopInFreeModeEndsLikeAnyOther ()
	{
		// Free mode loads one of the LEVELFree_ scenes, so the scene is checked by prefix.
		Menu ();
		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_FreeBtn", "wait 2.5", "tap TruckPlayBtn", "wait 1.5");
		Assert.StartsWith ("LEVELFree_", Player.Scene);

		// Reverse is chosen before the stop so that the check below shows serving a stop puts the
		// bus back in forward.
		Run ("tap ReverseBtn");
		Serve (1);

		Assert.False (Find ("PassengerD1_0").activeSelf);
		Assert.False (Find ("CharactersInBus").activeSelf);
		Assert.True (multitouch.goForward);
		Assert.True (Find ("BusStopTriggers2").activeSelf);
		Assert.False (Find ("Bus").rigidbody.isKinematic);
		// No exception text reaches the output, and one stop does not end the free ride.
		Assert.DoesNotContain ("Exception", Out.ToString ());
		Run ("wait 2");
		Assert.StartsWith ("LEVELFree_", Player.Scene);
	}

	[Fact]
	public void ThreeHitsCountOnTheHealthBarAndFailTheLevelThenHomeGoesToTheMenu ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		Assert.True (Find ("Bars0").activeSelf);

		// Each collision, with AIcars, crashPoint or obstacle, adds one crash point and moves the
		// health bar from Bars0 to Bars1 to Bars2.
		Run ("collide AIcars");
		Assert.Equal (1, JControlledCar.crashPointsNum);
		Assert.True (Find ("Bars1").activeSelf);
		Assert.False (Find ("Bars0").activeSelf);
		Assert.True (Find ("Sound_LF").audio.isPlaying);
		Run ("collide crashPoint");
		Assert.True (Find ("Bars2").activeSelf);
		Assert.False (Find ("levelfailpage").activeSelf);

		// The third hit fails the level within a second: the fail page shows, the controls and
		// camera sound stop, the counter resets to 0 and the fail page's ad line is printed.
		Run ("collide obstacle", "wait 1");
		Assert.True (Find ("levelfailpage").activeSelf);
		Assert.False (multitouch.controls.activeSelf);
		Assert.Equal (0, JControlledCar.crashPointsNum);
		Assert.False (Find ("Bars2").activeSelf);
		Assert.False (Find ("Main Camera").audio.isPlaying);
		Assert.Contains ("[ad] LEVELFAIL_page", Out.ToString ());

		// Home from the fail page passes through Loading and reaches the menu within 1.5 seconds.
		Run ("tap homebtn");
		Assert.Equal ("Loading", Player.Scene);
		Run ("wait 1.5");
		Assert.Equal ("Menu_TrainSim", Player.Scene);
	}

	[Fact]
	public void TheObstacleTriggerFailsAtOnceAndReplayReturnsToThemeSelection ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);

		// ObstacleTrig fails the level with no crash points, and the fail page's replay goes to
		// the menu scene on theme selection instead of reloading the level.
		Run ("trigger ObstacleTrig");
		Assert.True (Find ("levelfailpage").activeSelf);
		Assert.True (Find ("Sound_LF").audio.isPlaying);

		Run ("tap replay");
		Assert.Equal ("Menu_TrainSim", Player.Scene);
		Run ("wait 3");
		Assert.Equal ("selectTheme", Script<MenuGUI_FT> ().IamIn);
	}

	[Fact]
	public void PauseFreezesAndMutesBehindAFactAndCloseResumes ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);

		// Pause takes effect within 0.6 seconds: time and volume go to 0, the play GUI hides and
		// one of the Facts textures is shown.
		Run ("tap pause", "wait 0.6");
		GUI_Pause pause = Script<GUI_Pause> ();
		Assert.True (Find ("PauseScreen").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.False (Find ("PlayArea_GUI").activeSelf);
		Assert.Contains (pause.Fact.texture, pause.Facts);

		// Close restores time and volume to 1 and clears the paused flag.
		Run ("tap Btn_Close");
		Assert.False (Find ("PauseScreen").activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (JControlledCar.ispaused);
	}

	[Fact]
	public void PauseSoundTogglesAndHoldsMoreGamesOpensReplayReloadsAndHomeLeaves ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		GameObject bus = Find ("Bus");

		// Sound turned off in the pause screen outlasts Close, so the volume stays 0 when play
		// resumes.
		Run ("tap pause", "wait 0.6", "tap Btn_Sound");
		GUI_Pause pause = Script<GUI_Pause> ();
		Assert.Same (pause.Sound_OffTex, pause.Btn_Sound.texture);
		Assert.False (MenuGUI_FT.Sound);
		Run ("tap Btn_Close", "wait 1");
		Assert.Equal (0, AudioListener.volume);
		Assert.False (MenuGUI_FT.Sound);
		// Turning it on again restores the icon and volume 1 at once, while still paused.
		Run ("tap pause", "wait 0.6", "tap Btn_Sound");
		Assert.Same (pause.Sound_OnTex, pause.Btn_Sound.texture);
		Assert.Equal (1, AudioListener.volume);
		Run ("tap Btn_Mg");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=example", Out.ToString ());

		// Btn_Reply reloads the level scene without Loading; the old bus object is destroyed, so
		// it tests false, and time runs again.
		Run ("tap Btn_Reply");
		Assert.Equal ("LEVEL1_2", Player.Scene);
		Assert.False (bus);
		Assert.Equal (1, Time.timeScale);

		// Home from pause reaches the menu scene and also restores time to 1.
		Run ("wait 0.5", "tap pause", "wait 0.6", "tap Btn_Home");
		Assert.Equal ("Menu_TrainSim", Player.Scene);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void TheDestinationCompletesTheLevelAndPackTriggersToggleScenery ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);

		// The Pack3False and Pack3True triggers hide and show the pack3 scenery.
		Run ("trigger Pack3False");
		Assert.False (Find ("pack3").activeSelf);
		Run ("trigger Pack3True");
		Assert.True (Find ("pack3").activeSelf);

		// Destination switches to view 4 with the far clip plane at 250 and swaps the driving
		// sounds for the station sound; the results scene follows between 2 and 2.3 seconds later.
		Run ("trigger Destination");
		Assert.Equal (4, JControlledCar.camview);
		Assert.Equal (250, Camera.main.farClipPlane);
		Assert.True (Find ("StationSound").audio.isPlaying);
		Assert.False (Find ("Sound_LF").audio.isPlaying);
		Assert.False (Find ("Main Camera").audio.isPlaying);
		Run ("wait 2");
		Assert.Equal ("LEVEL1_2", Player.Scene);
		Run ("wait 0.3");
		Assert.Equal ("levelcomplete", Player.Scene);
	}
}
