/*
 * Drives the player's bus in a route level and runs the level's stop, fail and completion flow on
 * top of the JCar base. Start finds the scene's cameras, buttons and panels and arms only the
 * first bus-stop trigger. Update turns the multitouch and steering input into a power and steer
 * value, shifts gears automatically and passes both to HandleMotor. Entering an armed stop trigger
 * shows ParkNow; releasing ParkNow increments StopsReached, then callMeNow snaps the bus into the
 * stop and boards passengers, and StopMove1 runs ten seconds later to release the bus and arm the
 * next stop. Collisions and obstacle triggers lead to LevelFail, while the Destination trigger or
 * the last stop loads the level-complete scene.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : JCar
{
	/// <summary>
	/// Per-frame input copied from multitouch and steerworking at the start of Update, then read
	/// only within that frame.
	/// </summary>
	private bool isaccelarate;
	private bool isbrake;
	private float steeringangle;
	private bool isreverse;
	private bool levelcomplete;
	private string Gearvalue;
	/// <summary>
	/// Camera mode number set by this class: 1 when driving forward, 2 from the reverse button, 3
	/// from the OnGUI cycle, 4 while stopped at a stop or the destination.
	/// </summary>
	public static int camview;
	public static float timeseconds;
	public static string myLevelname;
	public static int myTotalScore;
	public static string selectedbike;
	private GameObject pausebg;
	public static bool gamepause;

	public GUIStyle pauseStyle;
	public GUITexture ForwardBtn;
	public GUITexture ReverseBtn;
	public GUITexture pausesymbol;
	public GUITexture ParkNow;

	public Texture2D camsymbol;
	public Texture2D startBtn;
	public static GameObject CubeCamara;
	public static GameObject BackViewCamara;
	public static GameObject levelCompleteCamera;
	public static GameObject topviewcamera;
	public static GameObject levelfailpage;
	public static GameObject GameCam;
	public static GameObject Sound_LevalFail;

	private bool Is_Paused;
	public static bool Is_PlayGUI;
	public GameObject PlayAreaObj;
	private GameObject BGSound;

	private GUITexture replay;
	private GUITexture homebtn;
	private GUITexture mgamesbtn;

	public static bool started;
	public static bool ispaused;
	public GameObject CharactersInBus;

	/// <summary>
	/// Set to 1 by the level-fail replay button just before the menu scene loads; Start resets it
	/// to 0.
	/// </summary>
	public static int level_fail_val;
	public static float moveCamPos;
	public static JControlledCar mee;
	public static bool disableLoadDrag;

	/// <summary>
	/// Count of stops the player has parked at; values 1 to 4 select the stop data in callMeNow and
	/// StopMove1, and it is compared with the level's stop total in StopMove1.
	/// </summary>
	public static int StopsReached;

	/// <summary>
	/// Collisions with AI cars, crash points or obstacles; at 3 the level fails. It is static and
	/// only LevelFail sets it back to 0, so hits carry over into a reloaded scene.
	/// </summary>
	public static int crashPointsNum;

	private GUIStyle startBtnStyle;
	private Texture2D startBtnTex;
	public bool automatic = true;
	/// <summary>
	/// RPM limits for automatic shifting in Update: above shiftUpRPM under power the gear goes up,
	/// below shiftDownRPM in a gear above 1 it goes down.
	/// </summary>
	public float shiftDownRPM = 1500f;
	public float shiftUpRPM = 2700f;
	private Vector3 pausePos = new Vector3 (0f, 0f, 1f);
	private Vector3 _boardpos = new Vector3 (0.25f, 0.2f, 1f);
	private bool showStart = true;
	private bool pauseBoolWorks = true;

	public static int CurrentLevelNew = 100;
	public static int CurrentTheme = 1;
	public static int CurrentThemeLevel = 1;


	private void Awake ()
	{
		// Passengers riding in the bus stay hidden until callMeNow shows them during a stop.
		CharactersInBus.gameObject.SetActive (false);

	}
	private void Start ()
	{
		print ("--------1---------" + CurrentLevelNew);
		print ("--------2---------" + myLevelname);
		level_fail_val = 0;
		// Published first so that other scripts can reach this instance through mee.
		mee = this;
		StartBase ();
		GameCam = GameObject.Find ("Main Camera").gameObject;
		Sound_LevalFail = GameObject.Find ("Sound_LevalFail").gameObject;
		BGSound = GameObject.Find ("Main Camera").gameObject;

		BGSound.gameObject.audio.Stop ();

		CubeCamara = GameObject.Find ("CubeCamara");
		BackViewCamara = GameObject.Find ("BackViewCamara");
		topviewcamera = GameObject.Find ("topviewcamera");
		levelCompleteCamera = GameObject.Find ("levelCompCam");
		
		ispaused = false;	

		levelfailpage = GameObject.Find ("levelfailpage");

		// GameObject.Find returns only active objects, so the level-fail buttons have to be looked
		// up before the panel is deactivated two lines below.
		replay = GameObject.Find ("replay").guiTexture;
		homebtn = GameObject.Find ("homebtn").guiTexture;
		mgamesbtn = GameObject.Find ("mgamesbtn").guiTexture;
		levelfailpage.gameObject.SetActive (false);
		
		camview = 1;
		pausesymbol = GameObject.Find ("pause").guiTexture;
		ParkNow = GameObject.Find ("ParkNow").guiTexture;		
		ForwardBtn = GameObject.Find ("ForwardBtn").guiTexture;		
		ReverseBtn = GameObject.Find ("ReverseBtn").guiTexture;		
		// Found while still active for the same reason, then hidden until pauseAnimFun shows it.
		pausebg = GameObject.Find ("PauseScreen").gameObject;
				
		pausebg.gameObject.SetActive (false);

		disableLoadDrag = false;
		ParkNow.gameObject.SetActive (false);
		
		PlayAreaObj = GameObject.Find ("PlayArea_GUI").gameObject;
		PlayAreaObj.gameObject.SetActive (false);
		Is_PlayGUI = false;
		
		BGSound.gameObject.audio.Play ();
		
		multitouch.controls.SetActive (true);
		
		rigidbody.isKinematic = false;
		disableLoadDrag = true;
		
		showStart = false;
		started = true;
		
		Is_PlayGUI = true;
		pausesymbol.gameObject.SetActive (true);

		print ("pavel calling InGame page Add");

		// Level 1 opens with a help screen: time is frozen and the pause button and driving
		// controls are disabled until HelpOkBtn is pressed in MovementControl.
		if (CurrentLevelNew == 1) {
				Time.timeScale = 0;
				pauseBoolWorks = false;
				multitouch.controls.SetActive (false);						
				ForwardBtn.gameObject.SetActive (false);		
				ReverseBtn.gameObject.SetActive (false);		
		}

		// Only the group waiting at stop 1 is shown; StopMove1 reveals each later group once the
		// previous stop is done. Alighting groups stay hidden until their stop.
		foreach (Animator i in LevelCharController.mee.CharacterAnimU1) {
			i.gameObject.SetActive (true);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimU2) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimU3) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimU4) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD1) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD2) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD3) {
			i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD4) {
			i.gameObject.SetActive (false);
		}

		StopsReached = 0;
		// Only one stop trigger is active at a time; callMeNow disables the current trigger and
		// enables the next, which fixes the order the stops are visited in.
		newsmoothfollow.myScript.BusStopTriggers1.gameObject.SetActive (true);
		newsmoothfollow.myScript.BusStopTriggers2.gameObject.SetActive (false);
		newsmoothfollow.myScript.BusStopTriggers3.gameObject.SetActive (false);
		newsmoothfollow.myScript.BusStopTriggers4.gameObject.SetActive (false);
	}
	
	private void Update ()
	{
	
		// The play-area GUI follows Is_PlayGUI each frame, so other code only needs to set the
		// flag.
		if (Is_PlayGUI) {
				
				PlayAreaObj.gameObject.SetActive (true);
		
		} else {
				
				PlayAreaObj.gameObject.SetActive (false);
		
		}
	
	
		if (Input.GetKeyDown ("page up")) {
				ShiftUp ();
		}
		if (Input.GetKeyDown ("page down")) {
				ShiftDown ();
		}
		if (Input.GetKeyDown ("g")) {
				automatic = !automatic;
		}
		// Cycles the driven wheels Front, All, Back, Front. Motor and brake torque are zeroed on
		// every wheel so that wheels no longer driven do not keep their last torque.
		if (Input.GetKeyDown ("t")) {
				switch (wheelDrive) {
				
				case JWheelType.Front:
						wheelDrive = JWheelType.All;
						break;
				
				case JWheelType.Back:
						wheelDrive = JWheelType.Front;
						break;
				
				case JWheelType.All:
						wheelDrive = JWheelType.Back;
						break;
				}
				foreach (WheelData carwheel in wheels) {
						WheelCollider col = carwheel.col;
						col.motorTorque = 0.0f;
						col.brakeTorque = 0.0f;
				}
		}

		// While reversing, the reverse flag itself counts as accelerating, so the bus backs up
		// without the accelerator held.
		if (!multitouch.Is_Reverse) {
				isaccelarate = multitouch.accelG;
		} else {
				isaccelarate = multitouch.Is_Reverse;
		}
		isbrake = multitouch.deAccelG;
		steeringangle = steerworking.wheelAngle;
		isreverse = multitouch.Is_Reverse;
	
		// Published as the negative of the follow script's remaining seconds.
		timeseconds = -newsmoothfollow.roundedRestSeconds;
	
		float finalSteer = 0;
		float finalPower = 0;

		
		// The power sign follows this code's convention: forward is -3.3 and reverse is 3. Drag is
		// dropped to 0.5 while driving and raised to 5 while braking.
		if (isaccelarate) {
			rigidbody.drag = 0.5f;
			 
			if (isreverse) {
					print ("tomas Check.............");
				
					finalPower = 3f;
			} else {
					finalPower = -3.3f;
			}
		} else if (isbrake) {
		
				rigidbody.drag = 5;
			
				// finalPower is still 0 in this branch, so the subtraction leaves it at 0; the
				// stopping force comes from the drag of 5.
				float targetBrake = finalPower;
				
				finalPower -= targetBrake;
		}
		
		// Steering is clamped to ±130 and divided by 150, so the result stays within about ±0.87
		// with its sign flipped. Example: an angle of 65 gives -0.433, and 200 is clamped to 130
		// and gives -0.867.
		finalSteer = -(Mathf.Clamp (steeringangle, -130.0f, 130.0f) / 150);
		moveCamPos = finalSteer;
		if (checkForActive != null && checkForActive.active) {
				
		}
		// The branches are exclusive and run in order. Forward power in gear 1 shifts down to 0,
		// reverse power in gear 0 shifts up, high RPM under reverse power shifts up, and low RPM
		// above gear 1 shifts down.
		if (automatic && CurrentGear == 1 && finalPower < 0) {
			
				ShiftDown ();
		} else if (automatic && CurrentGear == 0 && finalPower > 0) {
			
				ShiftUp ();
		} else if (automatic && MotorRPM > shiftUpRPM && finalPower > 0) {
			
				ShiftUp ();
		} else if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1) {
			
				ShiftDown ();
		}
		// In gear 0 the power sign is flipped before HandleMotor, so the reverse value of 3
		// reaches the motor as -3.
		if (automatic && CurrentGear == 0) {
			
				finalPower = -finalPower;
		}
		HandleMotor (finalSteer, finalPower);
	
		// Mouse press and release are routed separately: press handlers give click feedback, and
		// most actions run on release.
		if (Input.GetMouseButtonDown (0)) {
				MovementControl (Input.mousePosition);
		}
		if (Input.GetMouseButtonUp (0)) {
				MovementControlUp (Input.mousePosition);
		}

		if (showStart) {
			
				rigidbody.isKinematic = true;
		}
	}
	private void OnCollisionEnter (Collision col)
	{
		// Obstacles fail the level at once. The match is on the tag here, while OnTriggerEnter
		// matches on the object name.
		if (col.gameObject.tag == "ObstacleTrig") {
			print("Level fail landmite");
				LevelFail ();
		} 
		if (col.gameObject.tag == "AIcars" || col.gameObject.tag == "crashPoint" || col.gameObject.tag == "obstacle") {
				crashPointsNum++;
    			SoundController.myScript.Sound_LF.audio.Play ();			 
			print("crash point............"+crashPointsNum);
    			if (crashPointsNum >= 3) {
    					LevelFail ();
				} 
		}
    }
	private void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.name == "ObstacleTrig") {
				LevelFail ();
		}
		if (other.gameObject.name == "Destination") {
				Invoke ("CallLevelComplete", 2.2f);
				Camera.main.farClipPlane = 250;
				camview = 4;
				
				GameCam.audio.Stop();
				stopTrainSound();
				GameObject.Find ("StationSound").gameObject.audio.Play();				
		}
		// Entering the armed stop trigger (the only active one) shows ParkNow.
		if (other.gameObject == newsmoothfollow.myScript.BusStopTriggers1 || other.gameObject == newsmoothfollow.myScript.BusStopTriggers2 || other.gameObject == newsmoothfollow.myScript.BusStopTriggers3 || other.gameObject == newsmoothfollow.myScript.BusStopTriggers4) {
				ParkNow.gameObject.SetActive (true);
		}
	
		
		// Each Pack trigger pair switches a scenery pack off or on, and only when the pack is not
		// already in that state, so passing the same trigger twice changes nothing.
		if (other.gameObject.name == "Pack1False" && newsmoothfollow.myScript.pack1.activeInHierarchy) {
				print ("pack1 made false...............");
				newsmoothfollow.myScript.pack1.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack1True" && !(newsmoothfollow.myScript.pack1.activeInHierarchy)) {
				print ("pack1 made true...............");
				newsmoothfollow.myScript.pack1.gameObject.SetActive (true);
		}
		
		if (other.gameObject.name == "Pack2False" && newsmoothfollow.myScript.pack2.activeInHierarchy) {
				print ("pack2 made false...............");
				newsmoothfollow.myScript.pack2.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack2True" && !(newsmoothfollow.myScript.pack2.activeInHierarchy)) {
				print ("pack2 made true...............");
				newsmoothfollow.myScript.pack2.gameObject.SetActive (true);
		}
		
		if (other.gameObject.name == "Pack3False" && newsmoothfollow.myScript.pack3.activeInHierarchy) {
				print ("pack3 made false...............");
				newsmoothfollow.myScript.pack3.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack3True" && !(newsmoothfollow.myScript.pack3.activeInHierarchy)) {
				print ("pack3 made true...............");
				newsmoothfollow.myScript.pack3.gameObject.SetActive (true);
		}
		
		if (other.gameObject.name == "Pack4False" && newsmoothfollow.myScript.pack4.activeInHierarchy) {
				print ("pack4 made false...............");
				newsmoothfollow.myScript.pack4.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack4True" && !(newsmoothfollow.myScript.pack4.activeInHierarchy)) {
				print ("pack4 made true...............");
				newsmoothfollow.myScript.pack4.gameObject.SetActive (true);
		}
		
		if (other.gameObject.name == "Pack5False" && newsmoothfollow.myScript.pack5.activeInHierarchy) {
				print ("pack5 made false...............");
				newsmoothfollow.myScript.pack5.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack5True" && !(newsmoothfollow.myScript.pack5.activeInHierarchy)) {
				print ("pack5 made true...............");
				newsmoothfollow.myScript.pack5.gameObject.SetActive (true);
		}
		
		if (other.gameObject.name == "Pack6False" && newsmoothfollow.myScript.pack6.activeInHierarchy) {
				print ("pack6 made false...............");
				newsmoothfollow.myScript.pack6.gameObject.SetActive (false);
		}
		if (other.gameObject.name == "Pack6True" && !(newsmoothfollow.myScript.pack6.activeInHierarchy)) {
				print ("pack6 made true...............");
				newsmoothfollow.myScript.pack6.gameObject.SetActive (true);
		}
	}
	
	/// <summary>
	/// Runs after StopsReached has been incremented, so the value is the number of the stop just
	/// reached. The bus is moved onto that stop's x and z over 0.1 s and turned to its x and y
	/// angles; stop 1 moves in world space and stops 2 to 4 pass islocal.
	/// </summary>
	public void callMeNow ()
	{
		print ("Busstop 1 reached");
		camview = 4;
		
		if (StopsReached == 1) {
			
				iTween.MoveTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition1.transform.position.x, "z", newsmoothfollow.myScript.busStopBusPosition1.transform.position.z, 
				                                "time", 0.1f, 
				                                "delay", 0, 
				                                "easetype", iTween.EaseType.linear));	
				iTween.RotateTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition1.transform.localEulerAngles.x, 
				                                  "y", newsmoothfollow.myScript.busStopBusPosition1.transform.localEulerAngles.y, 
				                                  "z", 0, 
				                                  "time", 0.1f, 
				                                  "delay", 0, 
				                                  "easetype", iTween.EaseType.linear));

		} else if (StopsReached == 2) {	
				iTween.MoveTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition2.transform.position.x, "z", newsmoothfollow.myScript.busStopBusPosition2.transform.position.z, 
				                                "time", 0.1f, 
				                                "delay", 0, 
				                                "easetype", iTween.EaseType.linear,"islocal",true));	
				iTween.RotateTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition2.transform.localEulerAngles.x, 
				                                  "y", newsmoothfollow.myScript.busStopBusPosition2.transform.localEulerAngles.y, 
				                                  "z", 0, 
				                                  "time", 0.1f, 
				                                  "delay", 0, 
				                                  "easetype", iTween.EaseType.linear,"islocal",true));


		} else if (StopsReached == 3) {
			
				iTween.MoveTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition3.transform.position.x, "z", newsmoothfollow.myScript.busStopBusPosition3.transform.position.z, 
				                                "time", 0.1f, 
				                                "delay", 0, 
				                                "easetype", iTween.EaseType.linear,"islocal",true));	
				iTween.RotateTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition3.transform.localEulerAngles.x, 
				                                  "y", newsmoothfollow.myScript.busStopBusPosition3.transform.localEulerAngles.y, 
				                                  "z", 0, 
				                                  "time", 0.1f, 
				                                  "delay", 0, 
				                                  "easetype", iTween.EaseType.linear,"islocal",true));

		} else if (StopsReached == 4) {
			
				iTween.MoveTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition4.transform.position.x, "z", newsmoothfollow.myScript.busStopBusPosition4.transform.position.z, 
				                                "time", 0.1f, 
				                                "delay", 0, 
				                                "easetype", iTween.EaseType.linear,"islocal",true));	
				iTween.RotateTo (gameObject, iTween.Hash ("x", newsmoothfollow.myScript.busStopBusPosition4.transform.localEulerAngles.x, 
				                                  "y", newsmoothfollow.myScript.busStopBusPosition4.transform.localEulerAngles.y, 
				                                  "z", 0, 
				                                  "time", 0.1f, 
				                                  "delay", 0, 
				                                  "easetype", iTween.EaseType.linear,"islocal",true));


		}
		// A kinematic body is not moved by physics, so the bus stays put while the tween runs and
		// the passengers walk; StopMove1 turns physics back on.
		gameObject.rigidbody.isKinematic = true;
		if (StopsReached == 1) {
				// The counts are indexed by StopsReached - 1. Example: at stop 2 the first
				// numberOfPersonsIntoBus[1] boarding characters of group U2 walk their splines,
				// and the first numberOfPersonsOutBus[1] alighting characters of D2 are shown and
				// start walking.
				for (int x=0; x<LevelCharController.numberOfPersonsIntoBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimU1 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimU1 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimU1 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				for (int x=0; x<LevelCharController.numberOfPersonsOutBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimD1 [x].gameObject.SetActive (true);
						LevelCharController.mee.CharacterAnimD1 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimD1 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimD1 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				newsmoothfollow.myScript.BusStopTriggers1.gameObject.SetActive (false);
				newsmoothfollow.myScript.BusStopTriggers2.gameObject.SetActive (true);
		} else if (StopsReached == 2) {
				for (int x=0; x<LevelCharController.numberOfPersonsIntoBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimU2 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimU2 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimU2 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				for (int x=0; x<LevelCharController.numberOfPersonsOutBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimD2 [x].gameObject.SetActive (true);
						LevelCharController.mee.CharacterAnimD2 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimD2 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimD2 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				newsmoothfollow.myScript.BusStopTriggers2.gameObject.SetActive (false);
				newsmoothfollow.myScript.BusStopTriggers3.gameObject.SetActive (true);
		} else if (StopsReached == 3) {
				for (int x=0; x<LevelCharController.numberOfPersonsIntoBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimU3 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimU3 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimU3 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				for (int x=0; x<LevelCharController.numberOfPersonsOutBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimD3 [x].gameObject.SetActive (true);
						LevelCharController.mee.CharacterAnimD3 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimD3 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimD3 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				newsmoothfollow.myScript.BusStopTriggers3.gameObject.SetActive (false);
				newsmoothfollow.myScript.BusStopTriggers4.gameObject.SetActive (true);
				
		} else if (StopsReached == 4) {
				for (int x=0; x<LevelCharController.numberOfPersonsIntoBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimU4 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimU4 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimU4 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				for (int x=0; x<LevelCharController.numberOfPersonsOutBus[StopsReached - 1]; x++) {
						LevelCharController.mee.CharacterAnimD4 [x].gameObject.SetActive (true);
						LevelCharController.mee.CharacterAnimD4 [x].GetComponent<CharacterAnimator> ().walk = true;
						LevelCharController.mee.CharacterAnimD4 [x].GetComponent<CharacterAnimator> ().changeState = true;
						LevelCharController.mee.CharacterAnimD4 [x].GetComponent<SplineController> ().FollowSpline ();
				}
				// Stop 4 arms no further trigger, so no ParkNow appears after it.
				newsmoothfollow.myScript.BusStopTriggers4.gameObject.SetActive (false);
				
		}

		openDoors.mee.BusDoorsOpen();
		
		 print("hi tomas");
		
		// The stop lasts 10 seconds of scaled time before StopMove1 releases the bus.
		Invoke ("StopMove1", 10f);

		CharactersInBus.gameObject.SetActive (true);
	}

	/// <summary>
	/// Ends a stop: the camera returns to mode 1, physics resumes, the boarded group is hidden, the
	/// next stop's waiting group is shown, and every alighting group and the in-bus passengers are
	/// hidden.
	/// </summary>
	void StopMove1 ()
	{
		print ("tomas calling Invoke............");
		camview = 1;
		
		gameObject.rigidbody.isKinematic = false;
		// The group swap sits inside the loop over boarders, so it runs once per boarder with the
		// same result, and not at all when that stop's boarding count is 0.
		for (int x=0; x<LevelCharController.numberOfPersonsIntoBus[StopsReached - 1]; x++) {
				if (StopsReached == 1) {
						foreach (Animator i in LevelCharController.mee.CharacterAnimU1) {
								i.gameObject.SetActive (false);
						}
						foreach (Animator i in LevelCharController.mee.CharacterAnimU2) {
								i.gameObject.SetActive (true);
						}
				} else if (StopsReached == 2) {
						foreach (Animator i in LevelCharController.mee.CharacterAnimU2) {
								i.gameObject.SetActive (false);
						}
						foreach (Animator i in LevelCharController.mee.CharacterAnimU3) {
								i.gameObject.SetActive (true);
						}
				} else if (StopsReached == 3) {
						foreach (Animator i in LevelCharController.mee.CharacterAnimU3) {
								i.gameObject.SetActive (false);
						}
						foreach (Animator i in LevelCharController.mee.CharacterAnimU4) {
								i.gameObject.SetActive (true);
						}
				} else if (StopsReached == 4) {
						foreach (Animator i in LevelCharController.mee.CharacterAnimU4) {
								i.gameObject.SetActive (false);
						}
				}	
		}
		print ("+++++++++++++++++++" + StopsReached);
		// The level completes when the stop count equals the stop total for the current level.
		// Free mode (level 100) has no stop total: its stops never complete the level.
		if (!MenuGUI_FT.freeModeActivated && StopsReached == LevelCharController.NumberOfBusStops [CurrentLevelNew-1]) {
				Invoke ("CallLevelComplete", 1f);			
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD1) {
				i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD2) {
				i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD3) {
				i.gameObject.SetActive (false);
		}
		foreach (Animator i in LevelCharController.mee.CharacterAnimD4) {
				i.gameObject.SetActive (false);
		}
		CharactersInBus.gameObject.SetActive (false);

		// Leaves the bus set to drive forward after every stop.
		multitouch.goForward = true;
	 
		
	}

	void CallLevelComplete ()
	{
		levelcomplete = true;		 
		print ("-------------------" + MenuGUI_FT.NumberOfObjects);
		// Switches to the scene named levelcomplete; nothing in this scene runs after that.
		Application.LoadLevel ("levelcomplete");
	}
	
	public void LevelFail ()
	{
		// Resets the crash count so that the next attempt starts from zero hits, hides the driving
		// GUI and controls, and shows the fail panel whose buttons are handled in
		// MovementControlUp.
		crashPointsNum = 0;
		Is_PlayGUI = false;
		disableLoadDrag = false;

		multitouch.controls.SetActive (false);
		
		levelfailpage.gameObject.SetActive (true);
		
		GameCam.audio.Stop ();
		
		stopTrainSound ();
		SoundController.myScript.Sound_LF.audio.Play ();
		// Delay is in scaled time; after 0.8 s the level-fail page action runs through
		// gameConfigs, and only if an instance exists.
		Invoke ("Ad_LevelFail", 0.8f);

	}

	/// <summary>
	/// Stops every driving and ambience loop.
	/// </summary>
	void stopTrainSound ()
	{
    	SoundController.myScript.Sound_BusAcel.audio.Stop ();
    	SoundController.myScript.Sound_BusIdle.audio.Stop ();
    	SoundController.myScript.Sound_PlayArea.audio.Stop ();
    	SoundController.myScript.Sound_PlayAreaAmb.audio.Stop ();
	}

	void Ad_LevelFail ()
	{
    	if (gameConfigs.mee) {
    			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
		}
	}
	
	/// <summary>
	/// Shrinks the texture by XX and YY over 0.08 s, then 0.1 s later eases its scale toward 0 with
	/// an elastic curve over 0.8 s, as press feedback.
	/// </summary>
	void clickAnim (GUITexture guiTxt, float XX, float YY)
	{
			iTween.ScaleTo (guiTxt.gameObject, iTween.Hash ("x", XX, "y", YY,
					"time", 0.08f,
					"delay", 0,
					"easetype", iTween.EaseType.linear));
			iTween.ScaleTo (guiTxt.gameObject, iTween.Hash ("x", 0, "y", 0, 
					"time", 0.8f,
					"delay", 0.1f,
					"easetype", iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// Press handler. Pause, ParkNow, home and replay only get sound and animation here. Forward
	/// and Reverse act on press: they set the drive direction and switch to camera mode 1 or 2.
	/// </summary>
	private void MovementControl (Vector2 position)
	{
		
		
		if (pausesymbol.GetScreenRect ().Contains (position) && started && !(levelfailpage.activeInHierarchy)) {
				clickAnim (pausesymbol, -0.02f, -0.02f);
				GameObject.Find ("ButtonSound").gameObject.audio.Play ();
				print ("Pause Pressed");
		}
		// ParkNow must be active as well as inside the rectangle, because a hidden GUITexture's
		// screen rectangle still answers Contains.
		if (ParkNow.GetScreenRect ().Contains (position) && started && !(levelfailpage.activeInHierarchy) && ParkNow.gameObject.activeInHierarchy) {
				GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		
				print ("park Pressed");
		}
		
		if (homebtn.GetScreenRect ().Contains (position) && levelfailpage.activeInHierarchy) {
				clickAnim (homebtn, -0.02f, -0.02f);
				GameObject.Find ("ButtonSound").gameObject.audio.Play ();
				print ("Home Btn Pressed in Level Fail");
		}

		if (replay.GetScreenRect ().Contains (position) && levelfailpage.activeInHierarchy) {
				clickAnim (replay, -0.02f, -0.02f);
				GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}

		if (ForwardBtn.GetScreenRect ().Contains (position)) {
				multitouch.goForward = true;
				camview = 1;
				print ("forward camera button");
		}
		if (ReverseBtn.GetScreenRect ().Contains (position)) {
				multitouch.goForward = false;
				camview = 2;
				print ("reverse camera button");
		}

		// Closes the level 1 help screen: time restarts, pausing is allowed again, and the driving
		// controls return.
		if (CurrentLevelNew == 1) {
				if (GameObject.Find ("HelpOkBtn").guiTexture.GetScreenRect ().Contains (position)) {
						Time.timeScale = 1;
						print ("okay button..");
			
						pauseBoolWorks = true;
			
						GameObject.Find ("HelpText").gameObject.SetActive (false);

						multitouch.controls.SetActive (true);
			
						ForwardBtn.gameObject.SetActive (true);
			
						ReverseBtn.gameObject.SetActive (true);
						
						
				}
		}
	}

	/// <summary>
	/// Release handler. Pause and home are shown after a 0.5 s delay; ParkNow, more-games and
	/// replay act at once. Pause is ignored while pauseBoolWorks is false, that is during the level
	/// 1 help screen.
	/// </summary>
	private void MovementControlUp (Vector2 position)
	{
		
		if (pausesymbol.GetScreenRect ().Contains (position) && started && !(levelfailpage.activeInHierarchy) && pauseBoolWorks) {
				Invoke ("pauseAnimFun", 0.5f);		
				print ("Pause Pressed");
		}
		if (ParkNow.GetScreenRect ().Contains (position) && started && !(levelfailpage.activeInHierarchy) && ParkNow.gameObject.activeInHierarchy) {
				// Incremented before callMeNow, which selects the stop by this value.
				StopsReached++;
				
				callMeNow ();
				// Hidden so that the same stop cannot be parked at twice; it reappears at the next
				// armed trigger.
				ParkNow.gameObject.SetActive (false);		
				print ("park Pressed");
		}
		
		if (homebtn.GetScreenRect ().Contains (position) && levelfailpage.activeInHierarchy) {
				Invoke ("homeAnimFun", 0.5f);
				print ("Home Btn Pressed in Level Fail");		
				ispaused = false;
				// Time is restarted before leaving the scene, and Loading.levelName tells the
				// Loading scene which scene to open next.
				Time.timeScale = 1;
				Loading.levelName = "Menu_TrainSim";
				Application.LoadLevel ("Loading");
		} 
	
		if (mgamesbtn.GetScreenRect ().Contains (position) && levelfailpage.activeInHierarchy) {
				GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		
				GameConfigs2015.moreGames ();
		}
		
		if (replay.GetScreenRect ().Contains (position) && levelfailpage.activeInHierarchy) {
			
				print ("replay Btn Pressed in Level Fail");
				// Restores the time scale before the menu scene loads, and level_fail_val marks
				// this load as a replay.
				Time.timeScale = 1;
		
				level_fail_val = 1;	
				Application.LoadLevel ("Menu_TrainSim");
				ispaused = false;
		}
		
	}

	/// <summary>
	/// Camera mode 3 is replaced by 1 on pause. The pause screen is shown, time stops and all audio
	/// is muted through the listener volume.
	/// </summary>
	void pauseAnimFun ()
	{
		ispaused = true;
		Is_PlayGUI = false;
		if (camview == 3) {
				camview = 1;
		}
		pausebg.gameObject.SetActive (true);
		Time.timeScale = 0;
		if (AudioListener.volume != 0) {
				AudioListener.volume = 0;
		}
	}

	IEnumerator wait (float sec)
	{
		yield return new WaitForSeconds (sec);
	}

	/// <summary>
	/// The camera button is drawn only after Start has enabled driving and before a level failure
	/// or pause. Its rectangle scales with the screen: on 1600×950 it is at (10, 10) and measures
	/// 106×100, since the integer divisions drop fractions.
	/// </summary>
	void OnGUI ()
	{
		GUIStyle btnCamStyle = new GUIStyle ();
		btnCamStyle.padding = new RectOffset (0, 0, 0, 0);
		
		if (disableLoadDrag && !ispaused && GUI.Button (new Rect (Screen.width / 160, Screen.height / 95, Screen.width / 15, Screen.height / 9.5f), camsymbol, btnCamStyle)) {
				print (ispaused + "========pauseeee");
				// The cycle visits 1 and 3 only: 1 becomes 2 and is raised at once to 3, 2 set by
				// the reverse button also becomes 3, and 3 or 4 return to 1.
				if (!ispaused) {
						if (camview < 3) {		
								camview++;
								if (camview == 2) {
										camview = 3;
								}
						} else {
								camview = 1;
						}
				}
		}
	}
}
