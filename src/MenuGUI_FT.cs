/*
 * Runs a main-menu scene built from GUITexture buttons. Each page (menu, settings, store, mode,
 * theme, level grid, bus selection) slides in and out through iTween scale and fade tweens, a
 * camera eases between three anchor objects, and two road pieces scroll in a loop. Update turns a
 * mouse press into a click pulse for any button under the pointer, and a release into the matching
 * action for the page named by IamIn, which in this code only the tween-complete callbacks change.
 * Progress lives in PlayerPrefs: CheckAllLocks seeds the keys, level buttons check per-theme
 * unlocked counts, and bus purchases spend the saved dollar total. A chosen level and bus are
 * passed on through static fields of JControlledCar and Loading before the Loading scene opens,
 * and purchases go through GoogleIAB by position in the OBMENOInApps sku list.
 */
using UnityEngine;
using System;

public class MenuGUI_FT : MonoBehaviour
{
	/// <summary>
	/// Set to this instance in Start, so it stays null until the first Start of this component has
	/// run.
	/// </summary>
	public static MenuGUI_FT myScript = null;
	public static int NumberOfObjects;
	/// <summary>
	/// Mirrors whether AudioListener.volume is on. Start reads it back from the volume, and the
	/// settings sound button always flips this flag, the icon and the volume together.
	/// </summary>
	public static bool Sound;
	/// <summary>
	/// Level number recorded when an entry of the paged Levels grid starts a level. Being static,
	/// it keeps its value across the scene change that loadGame starts.
	/// </summary>
	public static int LevelNum;
	public static int showedtimes;
	/// <summary>
	/// True after Free mode is chosen, false after Career is chosen or bus selection is left
	/// through its home button. Being static, it survives the switch to the Loading scene.
	/// </summary>
	public static bool freeModeActivated;
	public static int selectedTheme;
	
	/// <summary>
	/// Counts entries into theme selection in this scene. SelectThemeIn offers the
	/// unlock-all-routes purchase once this reaches 3 and no theme is fully unlocked, then sets it
	/// back to 0.
	/// </summary>
	public int unlock_all_routes_val;
	/// <summary>
	/// Counts entries into bus selection in the same way. TruckSelIn offers the unlock-all-buses
	/// purchase once this reaches 3 while every extra bus is still locked.
	/// </summary>
	public int unlock_all_bus_val;
	/// <summary>
	/// Camera that Update eases toward whichever of CamAt_Menu, CamAt_ST or CamAt_SL is flagged.
	/// </summary>
	public GameObject MyGameCam;
	/// <summary>
	/// Its AudioSource plays the click sound for most button presses in MovementControl.
	/// </summary>
	public GameObject button_Sound;
	
	/// <summary>
	/// Main menu page elements. MenuIn brings them in and MenuOut takes them out, and their
	/// releases are only acted on while IamIn is "menu".
	/// </summary>
	public GUITexture TrainTitle;
	public GUITexture Btn_Play;
	public GUITexture Btn_Set;
	public GUITexture Btn_Store;
	public GUITexture Btn_Mg;
	
	public GUITexture Btn_removeads;
	public GUITexture Btn_rateus;
	public GUITexture unlockAllBuses;
	public GUITexture unlockAllRoutes;
	
	/// <summary>
	/// Settings page elements, tweened by SettingsIn and SettingsOut and handled while IamIn is
	/// "settings".
	/// </summary>
	public GUITexture Ttl_Settings;
	public GUITexture Panel_Settings;
	public GUITexture settingsEyes;
	public GUITexture Btn_Home_Set;
	public GUITexture Btn_Mg_Set;
	public GUITexture Btn_PromoCode;
	public GUITexture Btn_Sound;
	
	/// <summary>
	/// Store page elements, tweened by StoreIn and StoreOut and handled while IamIn is "store".
	/// </summary>
	public GUITexture Ttl_Store;
	public GUITexture Panel_No_Ads;
	public GUITexture Panel_Unlock_All;
	public GUITexture Panel_Unlock_Vehicles;
	public GUITexture Btn_TotalMoney_Ts;
	public GUITexture storeEyes2;
	public GUITexture storeEyes3;
	public GUITexture storebg;

	public GUITexture Btn_Home_Store;
	public GUITexture Btn_Mg_Store;
	public GUITexture Btn_Buy_NoAds;
	public GUITexture Btn_Buy_UnLckAlVec;
	public GUITexture Btn_Buy_UnLckAll;
	
	/// <summary>
	/// Swapped into Btn_Sound so the icon always shows the current sound state.
	/// </summary>
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	/// <summary>
	/// Paged level grid page, brought in by SelectlevelIn and handled while IamIn is
	/// "levelselection".
	/// </summary>
	public GUITexture Ttl_SL;
	public GUITexture SL_Bottom_Bar;
	/// <summary>
	/// Twelve level buttons shown three at a time. Every loop over this array reads indices 0 to
	/// 11, so it needs at least twelve entries.
	/// </summary>
	public GUITexture[] Levels;
	public GUITexture[] LevelsLock;
	/// <summary>
	/// One entry per level of theme 1. CheckAllLocks uses the first child of each of the first five
	/// entries as that level's lock overlay, so each entry needs at least one child.
	/// </summary>
	public GUITexture[] levelLocks_Th1;
	public GUITexture[] levelLocks_Th2;
	public GUITexture[] levelLocks_Th3;
	public GUITexture[] levelLocks_Th4;
	public GUITexture Btn_Next_SL;
	public GUITexture Btn_Back_SL;
	public GUITexture Btn_Home_SL;
	public GUITexture Btn_Mg_SL;
	/// <summary>
	/// Page of the Levels grid being shown, 0 to 3. Page p holds indices 3p to 3p + 2, so page 2
	/// shows entries 6, 7 and 8.
	/// </summary>
	private int LevelsPlace;
	
	public GameObject CamAt_Menu;
	public GameObject CamAt_ST;
	public GameObject CamAt_SL;
	/// <summary>
	/// Camera target flags. Update honours only the first true one in the order menu, ST, SL, so SL
	/// takes effect only while both others are false.
	/// </summary>
	private bool Is_CamAt_Menu;
	private bool Is_CamAt_ST;
	private bool Is_CamAt_SL;
	
	/// <summary>
	/// Bus selection page elements, tweened by TruckSelIn and TruckSelOut and handled while IamIn
	/// is "truckselection".
	/// </summary>
	public GUITexture Ttl_Ts;
	public GUITexture Btn_Next_Ts;
	public GUITexture Btn_Back_Ts;
	/// <summary>
	/// Purchase confirmation for the selected bus. While it is inactive, releases on AreYouSureYES
	/// and AreYouSureNO are ignored.
	/// </summary>
	public GameObject areYouSureObj;
	public GUITexture Btn_Home_Ts;
	public GUITexture TrainName_Ts;
	public GUITexture TruckPlayBtn;
	/// <summary>
	/// Popup shown when Play is pressed on a locked bus the saved balance cannot pay for.
	/// </summary>
	public GUITexture NotEnoughMoney;
	public GUITexture AreYouSureYES;
	public GUITexture AreYouSureNO;
	/// <summary>
	/// Bus models, one per TruckCount value from 1 to 5. TruckSMove activates Trucks[TruckCount -
	/// 1] and deactivates the rest, so it needs five entries.
	/// </summary>
	public GameObject[] Trucks;
	public GUITexture[] TruckLocks;
	/// <summary>
	/// Saved dollar balance text. It stays hidden until 2 s after bus selection opens and is hidden
	/// again when that page closes.
	/// </summary>
	public GUIText myTotalDoll;
	/// <summary>
	/// Selected bus, 1 to 5. It picks the model, the play button and name textures, the price and
	/// the PlayerPrefs unlock key that are used.
	/// </summary>
	private int TruckCount;
	
	/// <summary>
	/// Road pieces that Update scrolls left and wraps while mainRoad1 is active in the hierarchy.
	/// </summary>
	public GameObject mainRoad1;
	public GameObject mainRoad2;
	
	/// <summary>
	/// Mode selection page elements, tweened by SelectModeIn and SelectModeOut.
	/// </summary>
	public GUITexture selectMode_Title;
	public GUITexture selectMode_Back;
	public GUITexture selectMode_CareerBtn;
	public GUITexture selectMode_FreeBtn;
	public GUITexture selectMode_CareerBoard;
	public GUITexture selectMode_FreeBoard;
	
	/// <summary>
	/// Theme selection page elements, tweened by SelectThemeIn and SelectThemeOut.
	/// </summary>
	public GUITexture selectmodebg;
	public GUITexture selectTheme_Title;
	public GUITexture selectTheme_Back;
	public GUITexture selectTheme_Next;
	public GUITexture selectTheme_Prev;
	public GUITexture selectTheme_Board1;
	public GUITexture selectlevelbg;
	
	/// <summary>
	/// Level buttons of the four themes, five per theme. Releases on them are only tested for the
	/// theme that indexTheme names.
	/// </summary>
	public GUITexture Theme1_Level1;
	public GUITexture Theme1_Level2;
	public GUITexture Theme1_Level3;
	public GUITexture Theme1_Level4;
	public GUITexture Theme1_Level5;
	public GUITexture Theme2_Level1;
	public GUITexture Theme2_Level2;
	public GUITexture Theme2_Level3;
	public GUITexture Theme2_Level4;
	public GUITexture Theme2_Level5;
	public GUITexture Theme3_Level1;
	public GUITexture Theme3_Level2;
	public GUITexture Theme3_Level3;
	public GUITexture Theme3_Level4;
	public GUITexture Theme3_Level5;
	public GUITexture Theme4_Level1;
	public GUITexture Theme4_Level2;
	public GUITexture Theme4_Level3;
	public GUITexture Theme4_Level4;
	public GUITexture Theme4_Level5;
	
	/// <summary>
	/// Holders of each theme's five level buttons. While theme selection shows, at most one is
	/// active, chosen by indexTheme.
	/// </summary>
	public GameObject Theme1Group;
	public GameObject Theme2Group;
	public GameObject Theme3Group;
	public GameObject Theme4Group;
	
	/// <summary>
	/// Neutral tint. A GUITexture color of 0.5 per channel draws the texture unmodified, and arrow
	/// buttons get this value back when they become usable again. Dimmed arrows use the same RGB
	/// with alpha 0.2.
	/// </summary>
	private Vector4 Released_Color = new Vector4(0.5f , 0.5f, 0.5f, 0.5f);
	private Vector4 Pressed_Color = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);
	
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	
	private float GUITextureHeight;
	private float GUITextureWidth;
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	
	/// <summary>
	/// Theme page shown in theme selection. The arrows clamp it to 1..4, and SelectThemeIn resets
	/// it to 1 on every entry.
	/// </summary>
	private int indexTheme = 1;
	private string TextureSourePath;
	
	/// <summary>
	/// Names the page whose releases MovementControlUp handles: "menu", "settings", "store",
	/// "selectMode", "selectTheme", "levelselection" or "truckselection". Only the onComplete of a
	/// page's last entry tween changes it. Until that tween ends after a page switch, releases are
	/// still matched against the old page.
	/// </summary>
	public string IamIn = "menu";
	
	void Start() 
	{
		// Runs the shared menu-page actions when the gameConfigs instance exists. When it is
		// missing, this step is skipped and the rest of Start still runs.
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}

	  	// Coming back from a finished or failed level. The menu still animates in below, then
	  	// after 1.5 s it is animated out and theme selection comes in. Timing: MenuIn sets IamIn
	  	// to "menu" at 2.1 s, and SelectThemeIn sets "selectTheme" at 1.5 + 1.3 = 2.8 s, so the
	  	// theme page ends up handling releases.
	  	if (Levelcomplete.level_complete_val == 1 || JControlledCar.level_fail_val == 1) 
	  	{
	  		Invoke ("MenuOut", 1.5f);
			Invoke ("SelectThemeIn", 1.5f);
		}
		// The confirmation starts hidden, so its YES and NO do nothing until openGame shows it.
		areYouSureObj.gameObject.SetActive(false);
		JControlledCar.crashPointsNum = 0;
		
		// Text size follows screen height through integer division. For example, an 800-pixel-high
		// screen gives 800 / 22 = 36.
		myTotalDoll.fontSize = Screen.height / 22;
		// Read before CheckAllLocks seeds the key. PlayerPrefs.GetInt returns 0 for a missing key,
		// so a first run still shows 0.
		myTotalDoll.text	 = ""+ PlayerPrefs.GetInt (gameEnum.myTotalDollars);
		myTotalDoll.gameObject.SetActive(false);
		
		myScript = this;		
		Sound = true;
		TruckCount = 1;

		for ( int n = 0; n < 4; n++)
		{
		}
		
		// MenuIn starts the menu entry tweens, CheckAllLocks then seeds progress and sets the lock
		// overlays, and the menu flag makes Update pull the camera to the menu anchor.
		MenuIn();
		CheckAllLocks();		
		Is_CamAt_Menu = true;
		Is_CamAt_ST = false;
		
//		Sound On/Off
		if (AudioListener.volume == 0f)
		{ 
			// Icon and Sound are taken from the current global volume. Only exactly 0 or exactly 1
			// matches a branch. Any other volume leaves Sound true and the icon as the scene set
			// it.
			Btn_Sound.guiTexture.texture = Sound_Off_Texture;
			Sound = false;
		}
		if (AudioListener.volume == 1f)
		{
			Btn_Sound.guiTexture.texture = Sound_On_Texture;
			Sound = true;
		}
		
		// All four theme groups start inactive. SelectThemeIn activates theme 1 when that page
		// opens.
		Theme1Group.gameObject.SetActive(false);
		Theme2Group.gameObject.SetActive(false);
		Theme3Group.gameObject.SetActive(false);
		Theme4Group.gameObject.SetActive(false);
		
		// Ad_Menu_RunAction runs 0.1 s after Start. As shown, it only writes log lines.
		Invoke ("Ad_Menu_RunAction", 0.1f);
	}

	/// <summary>
	/// Only writes log lines, choosing one of two messages by whether the runtime platform is
	/// Android.
	/// </summary>
	void Ad_Menu_RunAction()   
	{
		if(Application.platform == RuntimePlatform.Android)        
		{              
			print("jonas calling Menu page Add");              
		}      
		else        
		{           
			print("jonas calling Menu page Add, But you dont have device");        
		}       
		print ("Calling Menu Run Action");
	}
	
	void GuiTextureSizer(GUITexture GUITextureName)
	{
	}
	
	/// <summary>
	/// Picks the play button texture for TruckCount from Resources. Bus 1 and any unlocked bus get
	/// "playUnlockBtn", and locked bus n gets "playUnlockBtn" + n. A stored flag other than "true"
	/// or "false" matches no branch and leaves the texture unchanged. Called after each bus change
	/// and each purchase.
	/// </summary>
	void checkPlayButtonLock()
	{
		print("Jonas TruckCount : " +  TruckCount);

		if (TruckCount == 1)
		{
			print("Jonas TruckCount11 : " +  TruckCount);
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn") as Texture2D;
		}
		if( TruckCount == 2 && PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn") as Texture2D;
		}
		if( TruckCount == 2 && PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "false")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn2") as Texture2D;
		}
		
		if( TruckCount == 3 && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn") as Texture2D;
		}
		if( TruckCount == 3 && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "false")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn3") as Texture2D;
		}
		
		if( TruckCount == 4 && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn") as Texture2D;
		}
		if( TruckCount == 4 && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "false")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn4") as Texture2D;
		}
		
		if( TruckCount == 5 && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn") as Texture2D;
		}
		if( TruckCount == 5 && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "false")
		{
			TruckPlayBtn.GetComponent<GUITexture>().texture = Resources.Load ("playUnlockBtn5") as Texture2D;
		}
		
		// Loads the bus name texture by number, for example "Train3" for TruckCount 3, then pulses
		// it so the change is noticed.
		TrainName_Ts.GetComponent<GUITexture>().texture = Resources.Load ("Train"+TruckCount) as Texture2D;
		clickAnim(TrainName_Ts, -0.02f, -0.02f);
	}
	
	/// <summary>
	/// Seeds missing progress keys, then shows or hides each theme's lock overlays. Called from
	/// Start and again when settings returns to the menu.
	/// </summary>
	void CheckAllLocks()
	{
		// First-run defaults are 0 dollars, one unlocked level in each of the four themes, and
		// buses 2 to 5 stored as the string "false". Keys that already exist keep their saved
		// values.
		if(!PlayerPrefs.HasKey(gameEnum.myTotalDollars))
		{
			PlayerPrefs.SetInt(gameEnum.myTotalDollars, 0);
		}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlockedTh_1))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_1, 1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlockedTh_2))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_2, 1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlockedTh_3))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_3, 1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlockedTh_4))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_4, 1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck2UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck3UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck4UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck5UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "false");
		}

		int L_Th1 = PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1);
		int L_Th2 = PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2);
		int L_Th3 = PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3);
		int L_Th4 = PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4);
		
		// For each theme, slot i is open when i < unlocked count. Example: a count of 3 hides the
		// overlay (child 0) on slots 0, 1 and 2 and shows it on 3 and 4. A count of 0 locks all
		// five slots, and 5 or more opens all of them.
		for(int i = 0; i < 5; i++)
		{
			print ("eeeeeeeeeeeeeee : " + i);
			print ("aaaaaaaaaaaaaaa : " + L_Th1);
				if(i <= L_Th1-1)
				{
					print ("ssssssssssssssssss");
					levelLocks_Th1[i].transform.GetChild(0).gameObject.SetActive(false);
				}	
				else
				{
					print ("qqqqqqqqqqqqqqqqqq");
					levelLocks_Th1[i].transform.GetChild(0).gameObject.SetActive(true);
				}
			
		}
		// Same rule for theme 2 using its own saved count.
		for(int i = 0; i < 5; i++)
		{
			if(i <= L_Th2-1)
			{
				levelLocks_Th2[i].transform.GetChild(0).gameObject.SetActive(false);
			}	
			else
			{
				levelLocks_Th2[i].transform.GetChild(0).gameObject.SetActive(true);
			}
		}	
		// Same rule for theme 3.
		for(int i = 0; i < 5; i++)
		{
			if(i <= L_Th3-1)
			{
				levelLocks_Th3[i].transform.GetChild(0).gameObject.SetActive(false);
			}	
			else
			{
				levelLocks_Th3[i].transform.GetChild(0).gameObject.SetActive(true);
			}
		}	
		// Same rule for theme 4.
		for(int i = 0; i < 5; i++)
		{
			if(i <= L_Th4-1)
			{
				levelLocks_Th4[i].transform.GetChild(0).gameObject.SetActive(false);
			}	
			else
			{
				levelLocks_Th4[i].transform.GetChild(0).gameObject.SetActive(true);
			}
		}	
	}
	
	/// <summary>
	/// Each frame, routes left-mouse presses and releases, eases the camera toward its flagged
	/// anchor and scrolls the road.
	/// </summary>
	void Update() 
	{
		// A press only gives feedback. The action happens on release in MovementControlUp, which
		// tests the release point, so pressing a button and releasing outside it does nothing more
		// than the pulse.
		if (Input.GetMouseButtonDown (0)) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			MovementControl(Input.mousePosition);
		}
		
		if (Input.GetMouseButtonUp (0)) 
		{
			MovementControlUp(Input.mousePosition);
		}
		
		// Each frame the camera moves a 2 × deltaTime share of the remaining distance and
		// rotation, so it slows as it nears the anchor. At 60 frames per second that is about 3.3
		// % per frame. Only the first true flag, in menu, ST, SL order, is used.
		if (Is_CamAt_Menu)
		{
			MyGameCam.transform.position = Vector3.Lerp(MyGameCam.transform.position, CamAt_Menu.transform.position, Time.deltaTime*2);
			MyGameCam.transform.rotation = Quaternion.Lerp(MyGameCam.transform.rotation, CamAt_Menu.transform.rotation, Time.deltaTime*2);
		}
		
		else if(Is_CamAt_ST)
		{
			MyGameCam.transform.position = Vector3.Lerp(MyGameCam.transform.position, CamAt_ST.transform.position, Time.deltaTime*2);
			MyGameCam.transform.rotation = Quaternion.Lerp(MyGameCam.transform.rotation, CamAt_ST.transform.rotation, Time.deltaTime*2);
		}
		
		else if(Is_CamAt_SL)
		{
			MyGameCam.transform.position = Vector3.Lerp(MyGameCam.transform.position, CamAt_SL.transform.position, Time.deltaTime*2);
			MyGameCam.transform.rotation = Quaternion.Lerp(MyGameCam.transform.rotation, CamAt_SL.transform.rotation, Time.deltaTime*2);
		}
		
		// Each piece moves 0.2 units per frame, not per second, and jumps to x = 566 once it
		// reaches -527, a 1093-unit cycle. At 60 frames per second one trip takes about 91
		// seconds. Scrolling of both pieces stops while mainRoad1 is inactive.
		if(mainRoad1.gameObject.activeInHierarchy)
		{
			if(mainRoad1.transform.position.x >= -527)
			{
				mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x - 0.2f, mainRoad1.transform.position.y, mainRoad1.transform.position.z);
			}
			if(mainRoad1.transform.position.x <= -527)
			{
				mainRoad1.transform.localPosition = new Vector3(566, mainRoad1.transform.position.y, mainRoad1.transform.position.z);
			}
			
			if(mainRoad2.transform.position.x >= -527)
			{
				mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x - 0.2f, mainRoad2.transform.position.y, mainRoad2.transform.position.z);
			}
			if(mainRoad2.transform.position.x <= -527)
			{
				mainRoad2.transform.localPosition = new Vector3(566, mainRoad1.transform.position.y, mainRoad1.transform.position.z);
			}
		}
	}
	
	/// <summary>
	/// Press pulse. Scales the texture to (XX, YY) in 0.08 s, then 0.1 s later springs it back to
	/// scale 0, the resting scale that every page entry uses. For a GUITexture, scale adds a
	/// screen-relative size to its pixel inset, so -0.02 shrinks it by 2 % of the screen.
	/// </summary>
	void clickAnim(GUITexture guiTxt, float XX, float YY)
	{
        iTween.ScaleTo(guiTxt.gameObject, iTween.Hash("x", XX, "y", YY, "time", 0.08, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(guiTxt.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
	}
	
    /// <summary>
    /// Press feedback. It does not look at IamIn, so any button whose screen rect contains the
    /// point pulses, whichever page is showing. Many buttons also play the click sound, but the
    /// mode, theme-level, theme-arrow and unlock buttons only pulse.
    /// </summary>
    void MovementControl(Vector2 position) 
    {
		if (Btn_Play.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Play, -0.02f, -0.02f);
			button_Sound.audio.Play();
			// A Play press also puts the Levels grid back on its first page.
			LevelsPlace = 0;
		}
		
		if (Btn_rateus.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_rateus, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_removeads.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_removeads, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Store.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Store, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Home_Set.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Home_Set, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Sound.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Sound, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_PromoCode.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_PromoCode, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Buy_NoAds.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Buy_NoAds, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Buy_UnLckAll.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Buy_UnLckAll, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Buy_UnLckAlVec.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Buy_UnLckAlVec, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Home_Store.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Home_Store, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Mg_Store.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Mg_Store, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (selectMode_Back.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectMode_Back, -0.02f, -0.02f);
		}
		
		if (selectMode_CareerBtn.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectMode_CareerBtn, -0.02f, -0.02f);
		}
		
		if (selectMode_FreeBtn.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectMode_FreeBtn, -0.02f, -0.02f);
		}
		
		// Theme level buttons pulse whether or not their level is unlocked. The unlock check
		// happens on release.
		if (Theme1_Level1.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme1_Level1, -0.02f, -0.02f);
		}
		
		if (Theme1_Level2.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme1_Level2, -0.02f, -0.02f);
		}
		
		if (Theme1_Level3.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme1_Level3, -0.02f, -0.02f);
		}
		
		if (Theme1_Level4.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme1_Level4, -0.02f, -0.02f);
		}
		
		if (Theme1_Level5.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme1_Level5, -0.02f, -0.02f);
		}
		
		if (Theme2_Level1.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme2_Level1, -0.02f, -0.02f);
		}
		
		if (Theme2_Level2.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme2_Level2, -0.02f, -0.02f);
		}
		
		if (Theme2_Level3.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme2_Level3, -0.02f, -0.02f);
		}
		
		if (Theme2_Level4.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme2_Level4, -0.02f, -0.02f);
		}
		
		if (Theme2_Level5.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme2_Level5, -0.02f, -0.02f);
		}
		
		if (Theme3_Level1.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme3_Level1, -0.02f, -0.02f);
		}
		
		if (Theme3_Level2.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme3_Level2, -0.02f, -0.02f);
		}
		
		if (Theme3_Level3.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme3_Level3, -0.02f, -0.02f);
		}
		
		if (Theme3_Level4.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme3_Level4, -0.02f, -0.02f);
		}
		
		if (Theme3_Level5.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme3_Level5, -0.02f, -0.02f);
		}
		
		if (Theme4_Level1.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme4_Level1, -0.02f, -0.02f);
		}
		
		if (Theme4_Level2.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme4_Level2, -0.02f, -0.02f);
		}
		
		if (Theme4_Level3.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme4_Level3, -0.02f, -0.02f);
		}
		
		if (Theme4_Level4.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme4_Level4, -0.02f, -0.02f);
		}
		
		if (Theme4_Level5.GetScreenRect().Contains(position)) 
		{
			clickAnim(Theme4_Level5, -0.02f, -0.02f);
		}
		
		if (selectTheme_Back.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectTheme_Back, -0.02f, -0.02f);
		}
		
		if (selectTheme_Next.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectTheme_Next, -0.02f, -0.02f);
		}
		
		if (selectTheme_Prev.GetScreenRect().Contains(position)) 
		{
			clickAnim(selectTheme_Prev, -0.02f, -0.02f);
		}
		if (unlockAllRoutes.GetScreenRect().Contains(position)) 
		{
			clickAnim(unlockAllRoutes, -0.02f, -0.02f);
		}	
		
		if (Btn_Home_SL.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Home_SL, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Mg_SL.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Mg_SL, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Next_SL.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Next_SL, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Back_SL.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Back_SL, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		// Tests all twelve Levels entries, so the array must hold at least twelve.
		for(int i = 0; i <= 11; i++)
		{
			if (Levels[i].GetScreenRect().Contains(position)) 
			{
				clickAnim(Levels[i], -0.02f, -0.02f);
				button_Sound.audio.Play();
			}
		}
		
		
		if (Btn_Home_Ts.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Home_Ts, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (TruckPlayBtn.GetScreenRect().Contains(position)) 
		{
			clickAnim(TruckPlayBtn, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		if (Btn_Next_Ts.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Next_Ts, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		if (Btn_Back_Ts.GetScreenRect().Contains(position)) 
		{
			clickAnim(Btn_Back_Ts, -0.02f, -0.02f);
			button_Sound.audio.Play();
		}
		
		// YES and NO only click while the confirmation is visible, and they get no pulse.
		if (AreYouSureYES.GetScreenRect().Contains(position)) 
		{
			if (areYouSureObj.gameObject.activeInHierarchy)
			{
				button_Sound.audio.Play();
			}
		}
		if (AreYouSureNO.GetScreenRect().Contains(position)) 
		{
			if (areYouSureObj.gameObject.activeInHierarchy)
			{
				button_Sound.audio.Play();				
			}
		}
		
		if (unlockAllBuses.GetScreenRect().Contains(position)) 
		{
			clickAnim(unlockAllBuses, -0.02f, -0.02f);
		}
    }
	
	/// <summary>
	/// Activates only the group that matches indexTheme and deactivates the other three. A value
	/// outside 1..4 changes nothing.
	/// </summary>
	void CheckThemesToBeVisible() 
	{
		if (indexTheme == 1)
		{
			Theme1Group.gameObject.SetActive(true);
			Theme2Group.gameObject.SetActive(false);
			Theme3Group.gameObject.SetActive(false);
			Theme4Group.gameObject.SetActive(false);
		}
		
		else if(indexTheme == 2)
		{
			Theme1Group.gameObject.SetActive(false);
			Theme2Group.gameObject.SetActive(true);
			Theme3Group.gameObject.SetActive(false);
			Theme4Group.gameObject.SetActive(false);
		}
		else if(indexTheme == 3)
		{
			Theme1Group.gameObject.SetActive(false);
			Theme2Group.gameObject.SetActive(false);
			Theme3Group.gameObject.SetActive(true);
			Theme4Group.gameObject.SetActive(false);
		}
		
		else if(indexTheme == 4)
		{
			Theme1Group.gameObject.SetActive(false);
			Theme2Group.gameObject.SetActive(false);
			Theme3Group.gameObject.SetActive(false);
			Theme4Group.gameObject.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Tween-complete callbacks. iTween calls each one by name through onComplete, and each sets
	/// IamIn to the page whose entry tweens just finished.
	/// </summary>
	void menuTweenComplete() 
	{
        IamIn = "menu";
    }
	
	void settingsTweenComplete() 
	{
        IamIn = "settings";
    }
	
	void storeTweenComplete() 
	{
        IamIn = "store";
    }
	
	void selLevTweenComplete() 
	{
        IamIn = "levelselection";
    }
	
	void selModeTweenComplete() 
	{
        IamIn = "selectMode";
    }
	
	void selThemeTweenComplete() 
	{
        IamIn = "selectTheme";
    }
	
	void selTruTweenComplete() 
	{
        IamIn = "truckselection";
    }
	
    /// <summary>
    /// Sends the camera toward the ST anchor. Called 0.6 s after a level or free mode is chosen. It
    /// leaves Is_CamAt_SL as it was, which does not matter because ST ranks above SL in Update.
    /// </summary>
    void SwitchCam() 
    {
		Is_CamAt_Menu = false;
		Is_CamAt_ST = true;	
    }
	
	/// <summary>
	/// Clears the other two flags so Update eases toward the menu anchor. Pages call it 0.8 s after
	/// they start leaving.
	/// </summary>
	void toMenuCam()
	{
		Is_CamAt_SL = false;
		Is_CamAt_ST = false;
		Is_CamAt_Menu = true;
	}
	
    /// <summary>
    /// Performs the action for a release, with the branch chosen by IamIn. Within a branch every
    /// button rect is tested in turn, so two overlapping buttons of the same page would both act on
    /// one release.
    /// </summary>
    void MovementControlUp(Vector2 position) 
    {
		if (IamIn == "menu")
		{
			if (Btn_Mg.GetScreenRect().Contains(position)) 
			{
				GameConfigs2015.moreGames();
			}
			if (Btn_removeads.GetScreenRect().Contains(position)) 
			{
				Debug.Log("Removeads button pressed");
				// The sku list is used by position: index 0 here, 1 for all routes, 2 for all
				// buses, 3 for everything. It must keep that order and hold at least four entries.
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
			}
			// Opens the game's store listing through Application.OpenURL.
			if (Btn_rateus.GetScreenRect().Contains(position)) 
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busdriving&hl=en");
				Debug.Log("rateus button pressed");
			}
			// Menu goes out now, mode selection comes in 0.5 s later, and the camera heads to the
			// SL anchor.
			if (Btn_Play.GetScreenRect().Contains(position)) 
			{
				print("Menu Play Released");
				MenuOut();
				Invoke("SelectModeIn", 0.5f);
				Is_CamAt_Menu = false;
				Is_CamAt_SL = true;
				Is_CamAt_ST = false;
			}
			// The store also moves the camera to the SL anchor, and the store page comes in at
			// once while the menu tweens out.
			if (Btn_Store.GetScreenRect().Contains(position)) 
			{
				Is_CamAt_Menu = false;
				Is_CamAt_SL = true;
				Is_CamAt_ST = false;
				print("Btn_Store Released");
				MenuOut();
				StoreIn();
			}
			// Settings keeps the menu camera. Only the pages swap.
			if (Btn_Set.GetScreenRect().Contains(position)) 
			{
				MenuOut();
				SettingsIn();
			}
		}
		else if (IamIn == "settings")
		{
			if (Btn_Mg_Set.GetScreenRect().Contains(position)) 
			{
				GameConfigs2015.moreGames();
			}
			// Going home from settings reruns CheckAllLocks, which refreshes the lock overlays
			// from PlayerPrefs.
			if (Btn_Home_Set.GetScreenRect().Contains(position)) 
			{
				Invoke("toMenuCam", 0.8f);
				print("Btn_Home_Set Released");
				SettingsOut();
				MenuIn();
				CheckAllLocks();
			}
			if (Btn_PromoCode.GetScreenRect().Contains(position)) 
			{
				print("promo code...................");
			}
			// Flips global volume between 0 and 1. Sound, the icon and AudioListener.volume change
			// together, so the next Start in the same session reads the same state back.
			if (Btn_Sound.GetScreenRect().Contains(position)) 
			{
				print("Btn_Sound Released");
				if (Sound)
				{
					Sound = false;
					Btn_Sound.guiTexture.texture = Sound_Off_Texture;
					AudioListener.volume = 0f;  
					print("Sound Off");
				}
				else
				{
					Sound = true;
					Btn_Sound.guiTexture.texture = Sound_On_Texture;
					AudioListener.volume = 1f;  
					print("Sound On");
				}
			}
		}
		else if (IamIn == "store")
		{
			if (Btn_Mg_Store.GetScreenRect().Contains(position)) 
			{
				GameConfigs2015.moreGames();
			}
			
			// Home from the store. The menu comes back in while the store tweens out, and the
			// camera returns 0.8 s later.
			if (Btn_Home_Store.GetScreenRect().Contains(position)) 
			{
				Invoke("toMenuCam", 0.8f);
				print("Btn_Home_Store Released");
				MenuIn();
				StoreOut();
			}
			if (Btn_Buy_NoAds.GetScreenRect().Contains(position)) 
			{
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[0]);
			}
			if (Btn_Buy_UnLckAlVec.GetScreenRect().Contains(position)) 
			{
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[2]);
			}
			if (Btn_Buy_UnLckAll.GetScreenRect().Contains(position)) 
			{
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[3]);
			}
		}
		else if (IamIn == "selectMode")
		{
			if (selectMode_Back.GetScreenRect().Contains(position)) 
			{
				print("selectMode_Back Released");
				Invoke("toMenuCam", 0.8f);
				SelectModeOut();
				MenuIn();
			}
			
			// Career clears free mode and opens theme selection. The camera stays where Play sent
			// it.
			if (selectMode_CareerBtn.GetScreenRect().Contains(position)) 
			{
				freeModeActivated = false;
				print("selectMode_CareerBtn Released");
				SelectModeOut();
				SelectThemeIn();
			}
			// Free mode sets CurrentLevelNew to 100 rather than a career number from 1 to 20, and
			// picks a scene at random. Random.Range with int arguments excludes its upper bound,
			// so it yields 1 to 4 and every value has a branch below.
			if (selectMode_FreeBtn.GetScreenRect().Contains(position)) 
			{
				
				print("bugggggggggggggggg " + JControlledCar.CurrentLevelNew);
				JControlledCar.CurrentLevelNew = 100;
				int RandomFreeLevelNum = UnityEngine.Random.Range(1, 5);
				freeModeActivated = true;
				print("selectMode_FreeBtn Released" + RandomFreeLevelNum);
				SelectModeOut();
				TruckSelIn();
				
				if (RandomFreeLevelNum == 1)
				{
					JControlledCar.myLevelname = "LEVELFree_1";
				}
				else if (RandomFreeLevelNum == 2)
				{
					JControlledCar.myLevelname = "LEVELFree_2";
				}
				else if (RandomFreeLevelNum == 3)
				{
					JControlledCar.myLevelname = "LEVELFree_3";
				}
				else if (RandomFreeLevelNum == 4)
				{
					JControlledCar.myLevelname = "LEVELFree_4";
				}
				
				Invoke("SwitchCam", 0.6f);
				
				print("Theme 1 Level 1 Is Released" + RandomFreeLevelNum);
			}
		}
		
		else if (IamIn == "selectTheme")
		{
			// Back returns to mode selection. SelectThemeOut also deactivates the theme groups 1 s
			// later.
			if (selectTheme_Back.GetScreenRect().Contains(position)) 
			{
				SelectThemeOut();
				SelectModeIn();
			}
			// Arrows step the theme page and clamp it. At 4, Next gives 5, which is set back to 4.
			// At 1, Prev gives 0, which is set back to 1. The visible group is then refreshed.
			if (selectTheme_Next.GetScreenRect().Contains(position)) 
			{
				indexTheme ++;
				if(indexTheme >= 4)
				{
					indexTheme = 4;
				}
				CheckThemesToBeVisible();
				print("indexTheme : " + indexTheme);
				print("selectTheme_Next button released");
			}
			if (selectTheme_Prev.GetScreenRect().Contains(position)) 
			{
				indexTheme --;
				if(indexTheme <= 1)
				{
					indexTheme = 1;
				}
				CheckThemesToBeVisible();
				print("indexTheme : " + indexTheme);
				print("selectTheme_Next button released");
			}
			
			// Offers the unlock-all-routes purchase, sku position 1.
			if (unlockAllRoutes.GetScreenRect().Contains(position)) 
			{
				print("unlock all routes");
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[1]);
			}
//			THEME-1
			if (indexTheme == 1)
			{
				// Only the visible theme's buttons are tested, so buttons of hidden groups placed
				// at the same spot never fire. A level starts only when the theme's saved count
				// reaches its number. It then records the scene "LEVEL<theme>_<level>", the theme,
				// the level within the theme and CurrentLevelNew = (theme - 1) × 5 + level.
				// Example: theme 1 level 3 needs a count of at least 3 and gives 3.
				if (Theme1_Level1.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1) >= 1)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL1_1";
						JControlledCar.CurrentTheme = 1;
						JControlledCar.CurrentLevelNew = 1;
						JControlledCar.CurrentThemeLevel = 1;
						Invoke("SwitchCam", 0.6f);
						print("Theme 1 Level 1 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme1_Level2.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1) >= 2)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL1_2";
						JControlledCar.CurrentTheme = 1;
						JControlledCar.CurrentLevelNew = 2;
						JControlledCar.CurrentThemeLevel = 2;
						Invoke("SwitchCam", 0.6f);
						print("Theme 1 Level 2 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme1_Level3.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1) >= 3)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL1_3";
						JControlledCar.CurrentTheme = 1;
						JControlledCar.CurrentLevelNew = 3;
						JControlledCar.CurrentThemeLevel = 3;
						Invoke("SwitchCam", 0.6f);
						print("Theme 1 Level 3 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme1_Level4.GetScreenRect().Contains(position)) 
				{ 
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1) >= 4)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL1_4";
						JControlledCar.CurrentTheme = 1;
						JControlledCar.CurrentLevelNew = 4;
						JControlledCar.CurrentThemeLevel = 4;
						Invoke("SwitchCam", 0.6f);
						print("Theme 1 Level 4 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme1_Level5.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1) >= 5)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL1_5";
						JControlledCar.CurrentTheme = 1;
						JControlledCar.CurrentLevelNew = 5;
						JControlledCar.CurrentThemeLevel = 5;
						Invoke("SwitchCam", 0.6f);
						print("Theme 1 Level 5 Is Released" + JControlledCar.myLevelname);
					}
				}
			}
			
			
//			THEME-2
			if (indexTheme == 2)
			{
				// Theme 2 levels get running numbers 6 to 10. For example, level 4 gives (2 - 1) ×
				// 5 + 4 = 9.
				if (Theme2_Level1.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2) >= 1)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL2_1";
						JControlledCar.CurrentTheme = 2;
						JControlledCar.CurrentLevelNew = 6;
						JControlledCar.CurrentThemeLevel = 1;
						Invoke("SwitchCam", 0.6f);
						print("Theme 2 Level 1 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme2_Level2.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2) >= 2)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL2_2";
						JControlledCar.CurrentTheme = 2;
						JControlledCar.CurrentLevelNew = 7;
						JControlledCar.CurrentThemeLevel = 2;
						Invoke("SwitchCam", 0.6f);
						print("Theme 2 Level 2 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme2_Level3.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2) >= 3)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL2_3";
						JControlledCar.CurrentTheme = 2;
						JControlledCar.CurrentLevelNew = 8;
						JControlledCar.CurrentThemeLevel = 3;
						Invoke("SwitchCam", 0.6f);
						print("Theme 2 Level 3 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme2_Level4.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2) >= 4)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL2_4";
						JControlledCar.CurrentTheme = 2;
						JControlledCar.CurrentLevelNew = 9;
						JControlledCar.CurrentThemeLevel = 4;
						Invoke("SwitchCam", 0.6f);
						print("Theme 2 Level 4 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme2_Level5.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2) >= 5)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL2_5";
						JControlledCar.CurrentTheme = 2;
						JControlledCar.CurrentLevelNew = 10;
						JControlledCar.CurrentThemeLevel = 5;
						Invoke("SwitchCam", 0.6f);
						print("Theme 2 Level 5 Is Released" + JControlledCar.myLevelname);
					}
				}
			}
			
//			THEME-3
			if (indexTheme == 3)
			{
				// Theme 3 levels get running numbers 11 to 15. Setting CurrentThemeLevel before
				// CurrentLevelNew here has the same result as the other order.
				if (Theme3_Level1.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3) >= 1)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL3_1";
						JControlledCar.CurrentTheme = 3;
						JControlledCar.CurrentThemeLevel = 1;
						JControlledCar.CurrentLevelNew = 11;
						Invoke("SwitchCam", 0.6f);
						print("Theme 3 Level 1 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme3_Level2.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3) >= 2)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL3_2";
						JControlledCar.CurrentTheme = 3;
						JControlledCar.CurrentThemeLevel = 2;
						JControlledCar.CurrentLevelNew = 12;
						Invoke("SwitchCam", 0.6f);
						print("Theme 3 Level 2 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme3_Level3.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3) >= 3)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL3_3";
						JControlledCar.CurrentTheme = 3;
						JControlledCar.CurrentThemeLevel = 3;
						JControlledCar.CurrentLevelNew = 13;
						Invoke("SwitchCam", 0.6f);
						print("Theme 3 Level 3 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme3_Level4.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3) >= 4)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL3_4";
						JControlledCar.CurrentTheme = 3;
						JControlledCar.CurrentThemeLevel = 4;
						JControlledCar.CurrentLevelNew = 14;
						Invoke("SwitchCam", 0.6f);
						print("Theme 3 Level 4 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme3_Level5.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3) >= 5)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL3_5";
						JControlledCar.CurrentTheme = 3;
						JControlledCar.CurrentThemeLevel = 5;
						JControlledCar.CurrentLevelNew = 15;
						Invoke("SwitchCam", 0.6f);
						print("Theme 3 Level 5 Is Released" + JControlledCar.myLevelname);
					}
				}
			}
		
			
//			THEME-4
			if (indexTheme == 4)
			{	
				// Theme 4 levels get running numbers 16 to 20. For example, level 5 gives 3 × 5 +
				// 5 = 20.
				if (Theme4_Level1.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4) >= 1)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL4_1";
						JControlledCar.CurrentTheme = 4;
						JControlledCar.CurrentThemeLevel = 1;
						JControlledCar.CurrentLevelNew = 16;
						Invoke("SwitchCam", 0.6f);
						print("Theme 4 Level 1 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme4_Level2.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4) >= 2)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL4_2";
						JControlledCar.CurrentTheme = 4;
						JControlledCar.CurrentThemeLevel = 2;
						JControlledCar.CurrentLevelNew = 17;
						Invoke("SwitchCam", 0.6f);
						print("Theme 4 Level 2 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme4_Level3.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4) >= 3)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL4_3";
						JControlledCar.CurrentTheme = 4;
						JControlledCar.CurrentThemeLevel = 3;
						JControlledCar.CurrentLevelNew = 18;
						Invoke("SwitchCam", 0.6f);
						print("Theme 4 Level 3 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme4_Level4.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4) >= 4)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL4_4";
						JControlledCar.CurrentTheme = 4;
						JControlledCar.CurrentThemeLevel = 4;
						JControlledCar.CurrentLevelNew = 19;
						Invoke("SwitchCam", 0.6f);
						print("Theme 4 Level 4 Is Released" + JControlledCar.myLevelname);
					}
				}
				if (Theme4_Level5.GetScreenRect().Contains(position)) 
				{
					if(PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_4) >= 5)
					{
						SelectThemeOut();
						TruckSelIn();
						JControlledCar.myLevelname = "LEVEL4_5";
						JControlledCar.CurrentTheme = 4;
						JControlledCar.CurrentThemeLevel = 5;
						JControlledCar.CurrentLevelNew = 20;
						Invoke("SwitchCam", 0.6f);
						print("Theme 4 Level 5 Is Released" + JControlledCar.myLevelname);
					}
				}
			}
		}
		else if (IamIn == "levelselection")
		{
			// On this page selectTheme_Prev leads back to the menu. The camera flags are set here
			// at once, and toMenuCam sets the same values again 0.8 s later.
			if (selectTheme_Prev.GetScreenRect().Contains(position)) 
			{
				print("Btn_Home_SL Released");
				SelectLevelOut();
				Invoke("toMenuCam", 0.8f);
				MenuIn();
				
				Is_CamAt_SL = false;
				Is_CamAt_ST = false;
				Is_CamAt_Menu = true;
			}
			if (Btn_Mg_SL.GetScreenRect().Contains(position)) 
			{
				print("Btn_Mg_SL Released");
			}
			// Page arrows keep LevelsPlace within 0..3. The page changes, and its tweens run, only
			// when a step is possible in that direction.
			if (Btn_Next_SL.GetScreenRect().Contains(position)) 
			{
				print("Btn_Next_SL Released");
				if(LevelsPlace < 3)
				{
					LevelsPlace ++;
					LevelsPlacingNext();
					print("LevelsPlace : " + LevelsPlace);
				}
			}
			if (Btn_Back_SL.GetScreenRect().Contains(position)) 
			{
				print("Btn_Back_SL Released");
				if(LevelsPlace > 0)
				{
					LevelsPlace --;
					LevelsPlacingBack();
					print("LevelsPlace : " + LevelsPlace);
				}
			}
			// An entry counts only when it sits on the page shown (i / 3 == LevelsPlace) and the
			// saved LevelsUnlocked count is at least i + 1. Entry 0 skips the count check. Entries
			// 0 to 5 only log. Entries 6 to 11 record LevelNum and the "LEVEL" + (i + 1) scene,
			// hide the grid, open bus selection and point the camera at ST.
			for(int i = 0; i <= 11; i++)
			{
				if (Levels[i].GetScreenRect().Contains(position)) 
				{
					if(LevelsPlace == 0)							
					{
						if(i == 0)
						{
							print("LevelNumbers -1- Is Released");
						}
						if(i == 1)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=2)
							{
								print("LevelNumbers -2- Is Released");
							}
						}
						if(i == 2)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 3)
							{
								print("LevelNumbers -3- Is Released");
							}
						}
					}
					if(LevelsPlace == 1)							
					{
						if(i == 3)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 4)
							{
								print("LevelNumbers -4- Is Released");
							}
						}
						if(i == 4)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 5)
							{
								print("LevelNumbers -5- Is Released");
							}
						}
						if(i == 5)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 6)
							{
								print("LevelNumbers -6- Is Released");
							}
						}
					}
					if(LevelsPlace == 2)							
					{
						if(i == 6)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 7)
							{
								print("LevelNumbers -7- Is Released");
								TruckSelIn();
								LevelNum = 7;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL7";
								JControlledCar.CurrentLevelNew = 7;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
						if(i == 7)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 8)
							{
								print("LevelNumbers -8- Is Released");
								TruckSelIn();
								LevelNum = 8;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL8";
								JControlledCar.CurrentLevelNew = 8;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
						if(i == 8)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 9)
							{
								print("LevelNumbers -9- Is Released");
								TruckSelIn();
								LevelNum = 9;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL9";
								JControlledCar.CurrentLevelNew = 9;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
					}
					if(LevelsPlace == 3)							
					{
						if(i == 9)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10)
							{
								print("LevelNumbers -10- Is Released");
								TruckSelIn();
								LevelNum = 10;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL10";
								JControlledCar.CurrentLevelNew = 10;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
						if(i == 10)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 11)
							{
								print("LevelNumbers -11- Is Released");
								TruckSelIn();
								LevelNum = 11;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL11";
								JControlledCar.CurrentLevelNew = 11;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
						if(i == 11)
						{
							if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 12)
							{
								print("LevelNumbers -12- Is Released");
								TruckSelIn();
								LevelNum = 12;
								SelectLevelOut();
								JControlledCar.myLevelname = "LEVEL12";
								JControlledCar.CurrentLevelNew = 12;
								Is_CamAt_Menu = false;
								Is_CamAt_ST = true;
							}
						}
					}
				}
			}
		}
		else if (IamIn == "truckselection")
		{
			if (Btn_Home_Ts.GetScreenRect().Contains(position)) 
			{
				// Resets the level page and theme index, so theme selection reopens on theme 1,
				// the group SelectThemeIn shows, and leaves free mode for the career themes.
				LevelsPlace = 0;
				indexTheme = 1;
				freeModeActivated = false;
				print("Btn_Home_Ts Released");
				TruckSelOut();
				SelectThemeIn();
				Is_CamAt_Menu = false;
				Is_CamAt_SL = true;
				Is_CamAt_ST = false;
			}
			// Play leaves the lock and balance checks to openGame, which runs 0.2 s later.
			if (TruckPlayBtn.GetScreenRect().Contains(position)) 
			{
				print("truck selection button");
				Invoke("openGame", 0.2f);
			}
			
			if (Btn_Next_Ts.GetScreenRect().Contains(position)) 
			{
				print("Btn_Next_Ts Released");
				// TruckCount stays within 1 to 5. The preview and play button refresh only when it
				// actually moves, and a confirmation for the bus left behind closes.
				if(TruckCount < 5)
				{
					areYouSureObj.gameObject.SetActive(false);
					TruckCount ++;
					TruckSMove();
					print("TruckCount : " +  TruckCount);
					checkPlayButtonLock();
				}
			}
			if (Btn_Back_Ts.GetScreenRect().Contains(position)) 
			{
				print("Btn_Back_Ts Released");
				if(TruckCount > 1)
				{
					areYouSureObj.gameObject.SetActive(false);
					TruckCount --;
					TruckSMove();
					print("TruckCount : " +  TruckCount);
					checkPlayButtonLock();
				}
			}
			
			// Confirmed purchase. The price is TruckCount × 5000 (bus 2 costs 10000, bus 5 costs
			// 25000) and is taken from the saved balance, then the bus flag is set to "true" and
			// the play button refreshed. The balance check happens in openGame before it shows
			// this confirmation. The balance text is rewritten afterwards.
			if (AreYouSureYES.GetScreenRect().Contains(position)) 
			{
				if (areYouSureObj.gameObject.activeInHierarchy)
				{
					areYouSureObj.gameObject.SetActive(false);
					if (TruckCount == 2)
					{
						PlayerPrefs.SetInt (gameEnum.myTotalDollars, PlayerPrefs.GetInt (gameEnum.myTotalDollars) - 10000);
						PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
						checkPlayButtonLock();
					}
					else if (TruckCount == 3)
					{
						PlayerPrefs.SetInt (gameEnum.myTotalDollars, PlayerPrefs.GetInt (gameEnum.myTotalDollars) - 15000);
						PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
						checkPlayButtonLock();
					}
					else if (TruckCount == 4)
					{
						PlayerPrefs.SetInt (gameEnum.myTotalDollars, PlayerPrefs.GetInt (gameEnum.myTotalDollars) - 20000);
						PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
						checkPlayButtonLock();
					}
					else if (TruckCount == 5)
					{
						PlayerPrefs.SetInt (gameEnum.myTotalDollars, PlayerPrefs.GetInt (gameEnum.myTotalDollars) - 25000);
						PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
						checkPlayButtonLock();
					}
					
					
					myTotalDoll.text	 = ""+ PlayerPrefs.GetInt (gameEnum.myTotalDollars);
				}
			}
			// NO only closes the confirmation. Balance and flags stay as they were.
			if (AreYouSureNO.GetScreenRect().Contains(position)) 
			{
				if (areYouSureObj.gameObject.activeInHierarchy)
				{
					areYouSureObj.gameObject.SetActive(false);
				}
			}
			
			
			// Offers the unlock-all-buses purchase, sku position 2.
			if (unlockAllBuses.GetScreenRect().Contains(position)) 
			{
				print("unlock all buses");
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[2]);
			}
		} 
    }
// --------------------------------------------------
	
	void hideNotEnough()
	{
		// Undoes the popup. Shrinks it to -0.02 over 1 s while fading it to 0 in 0.5 s, and runs
		// 1.5 s after the popup is shown.
		iTween.ScaleTo(NotEnoughMoney.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 1, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(NotEnoughMoney.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
	}
	
	/// <summary>
	/// Decides what Play does for TruckCount. Bus 1 always loads. Another bus loads if its flag is
	/// "true". If it is locked, the confirmation opens when the balance covers its price of
	/// TruckCount × 5000, otherwise the not-enough popup shows. Example: bus 3 with 12000 saved
	/// gets the popup, and with exactly 15000 the &gt;= test opens the confirmation.
	/// </summary>
	void openGame()
	{
		
		if (TruckCount == 1)
		{
			print ("Selecting Truck 1");
			JControlledCar.selectedbike = "truck1";
			// The chosen bus and level scene are handed over through statics. loadGame stores the
			// same name again before switching scenes.
			Loading.levelName = JControlledCar.myLevelname;
			loadGame(Loading.levelName);
		}
		else if (TruckCount == 2)
		{
			if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
			{
				print ("Selecting Truck 2");
				JControlledCar.selectedbike = "truck2";
				Loading.levelName = JControlledCar.myLevelname;
				loadGame(Loading.levelName);
			}
			else
			{
				print("truck 2 is Locked");
				if (PlayerPrefs.GetInt(gameEnum.myTotalDollars) >= 10000)
				{
					print("you are having money to buy");
					areYouSureObj.gameObject.SetActive(true);
				}
				else
				{
					print("not enough money");
					// Popup springs to resting scale after 0.2 s and fades to 0.5, then
					// hideNotEnough reverses it 1.5 s later.
					iTween.ScaleTo(NotEnoughMoney.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
			       	iTween.FadeTo(NotEnoughMoney.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
					Invoke("hideNotEnough", 1.5f);
				}
			}
		}
		else if (TruckCount == 3)
		{
			if(PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
			{
				print ("Selecting Truck 3");
				JControlledCar.selectedbike = "truck3";
				Loading.levelName = JControlledCar.myLevelname;
				loadGame(Loading.levelName);
			}
			else
			{
				print("truck 3 is Locked");
				if (PlayerPrefs.GetInt(gameEnum.myTotalDollars) >= 15000)
				{
					print("you are having money to buy");
					areYouSureObj.gameObject.SetActive(true);
				}
				else
				{
					print("not enough money");
					iTween.ScaleTo(NotEnoughMoney.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
			       	iTween.FadeTo(NotEnoughMoney.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
					Invoke("hideNotEnough", 1.5f);
				}
			}
		}
		else if (TruckCount == 4)
		{
			if(PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
			{
				print ("Selecting Truck 4");
				JControlledCar.selectedbike = "truck4";
				Loading.levelName = JControlledCar.myLevelname;
				loadGame(Loading.levelName);
			}
			else
			{
				print("truck 4 is Locked");
				if (PlayerPrefs.GetInt(gameEnum.myTotalDollars) >= 20000)
				{
					print("you are having money to buy");
					areYouSureObj.gameObject.SetActive(true);
				}
				else
				{
					print("not enough money");
					iTween.ScaleTo(NotEnoughMoney.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
			       	iTween.FadeTo(NotEnoughMoney.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
					Invoke("hideNotEnough", 1.5f);
				}
			}
		}
		else if (TruckCount == 5)
		{
			if(PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
			{
				print ("Selecting Truck 5");
				JControlledCar.selectedbike = "truck5";
				Loading.levelName = JControlledCar.myLevelname;
				loadGame(Loading.levelName);
			}
			else
			{
				print("truck 5 is Locked");
				if (PlayerPrefs.GetInt(gameEnum.myTotalDollars) >= 25000)
				{
					print("you are having money to buy");
					areYouSureObj.gameObject.SetActive(true);
				}
				else
				{
					print("not enough money");
					iTween.ScaleTo(NotEnoughMoney.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
			       	iTween.FadeTo(NotEnoughMoney.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
					Invoke("hideNotEnough", 1.5f);
				}
			}
		}
	}
	
	/// <summary>
	/// Stores the scene name on both statics, then opens the "Loading" scene, which replaces this
	/// menu. Instance state such as TruckCount starts over on the next visit, while the statics
	/// keep their values.
	/// </summary>
	void loadGame(string levelName)
	{
		JControlledCar.myLevelname = levelName;
		Loading.levelName = levelName;
		Application.LoadLevel("Loading");
	}
// --------------------------------------------------
	

	
	void MenuIn()
	{
		// Staggered entry. Each element springs from its hidden scale back to 0 and fades to 0.5,
		// with delays from 0.6 to 1.8 s. Three fades carry menuTweenComplete and all end at 1.6 +
		// 0.5 = 2.1 s, so IamIn becomes "menu" 2.1 s after the call.
		iTween.ScaleTo(TrainTitle.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(TrainTitle.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Play.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Mg.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.6, "easetype", "easeincubic", "onComplete", "menuTweenComplete", "onCompleteTarget", gameObject));
		
		

		iTween.ScaleTo(Btn_removeads.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_removeads.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.6, "easetype", "easeincubic", "onComplete", "menuTweenComplete", "onCompleteTarget", gameObject));
		
		iTween.ScaleTo(Btn_rateus.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_rateus.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.6, "easetype", "easeincubic", "onComplete", "menuTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void MenuOut()
	{
		print ("Menu Out");
		// Fades start after 0.4 s, shrinking follows at 0.8 s, and the title shrinks further to
		// -0.10. No callback is attached, so IamIn keeps "menu" until the next page's entry tween
		// finishes.
		iTween.ScaleTo(TrainTitle.gameObject, iTween.Hash("x", -0.10, "y", -0.10, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(TrainTitle.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Play.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Mg.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Store.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
		
		
		
		iTween.ScaleTo(Btn_removeads.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_removeads.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_rateus.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_rateus.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
	}
	
	void SettingsIn()
	{
		print ("Settings In");
		// Settings elements come in one after another. The last fade ends at 1.4 + 0.5 = 1.9 s and
		// sets IamIn to "settings".
		iTween.ScaleTo(Ttl_Settings.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Ttl_Settings.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Panel_Settings.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Panel_Settings.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_PromoCode.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_PromoCode.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_Set.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Sound.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Mg_Set.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic", "onComplete", "settingsTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void SettingsOut()
	{
		print ("Settings Out");
		// Every settings element fades out over 0.6 s at once and then shrinks after 0.6 s. No
		// callback is attached.
		iTween.ScaleTo(Ttl_Settings.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Settings.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Panel_Settings.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Settings.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_PromoCode.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_PromoCode.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Home_Set.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Sound.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Mg_Set.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
	}
	
	void StoreIn()
	{
		// Store elements come in with delays up to 2.4 s. The last fade ends at 2.2 + 0.5 = 2.7 s
		// and sets IamIn to "store".
		iTween.ScaleTo(storebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(storebg.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Ttl_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Ttl_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Panel_No_Ads.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Panel_No_Ads.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Panel_Unlock_Vehicles.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Panel_Unlock_Vehicles.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Panel_Unlock_All.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Panel_Unlock_All.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Buy_NoAds.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Buy_NoAds.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Buy_UnLckAlVec.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Buy_UnLckAlVec.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Buy_UnLckAll.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 2.0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Buy_UnLckAll.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.8, "easetype", "easeincubic"));

		iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 2.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 2.0, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 2.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Mg_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 2.2, "easetype", "easeincubic", "onComplete", "storeTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void StoreOut()
	{
		// Fades every store element at once and shrinks it after 0.6 s, mirroring StoreIn.
		iTween.ScaleTo(storebg.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
		iTween.FadeTo(storebg.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Ttl_Store.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Store.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Panel_No_Ads.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_No_Ads.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Panel_Unlock_Vehicles.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Unlock_Vehicles.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Panel_Unlock_All.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Unlock_All.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Buy_NoAds.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Buy_NoAds.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Buy_UnLckAlVec.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Buy_UnLckAlVec.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Buy_UnLckAll.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Buy_UnLckAll.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Home_Store.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.6, "delay", 0.6, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Mg_Store.gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0, "easetype", iTween.EaseType.linear));
	}
	
	void SelectModeIn()
	{
		// The last fade ends at 1.1 + 0.5 = 1.6 s and sets IamIn to "selectMode". After Play, that
		// is 0.5 + 1.6 = 2.1 s after the release.
		iTween.ScaleTo(selectmodebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(selectmodebg.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_Title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_Title.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_CareerBoard.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_CareerBoard.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_FreeBoard.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_FreeBoard.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_CareerBtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_CareerBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_FreeBtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_FreeBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_Back.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_Back.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.1, "easetype", "easeincubic", "onComplete", "selModeTweenComplete", "onCompleteTarget", gameObject));
	}
	
	
	void SelectModeOut()
	{
		// Fades out after 0.2 s and shrinks with an elastic ease after 1 s. IamIn is left for the
		// next page's callback.
		iTween.ScaleTo(selectmodebg.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(selectmodebg.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_Title.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_Title.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_CareerBoard.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_CareerBoard.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_FreeBoard.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_FreeBoard.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_CareerBtn.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_CareerBtn.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_FreeBtn.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_FreeBtn.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectMode_Back.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectMode_Back.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
	}
	
	void showThemes()
	{
	}
	
	void SelectThemeIn()
	{
		// Counts this entry. Because the counter is an instance field, it starts over each time
		// the scene loads.
		unlock_all_routes_val = unlock_all_routes_val + 1;
		Debug.Log ("unlock call routes===" + unlock_all_routes_val);
		// The offer needs at least three entries and no theme at exactly 5 unlocked. If, for
		// example, theme 1 is at 5 when the counter reaches 3, no dialog shows and the counter
		// keeps growing.
		if(unlock_all_routes_val >=3 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_1) != 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_2) != 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_3) != 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_4) != 5 )
		{
			Debug.Log ("in unlock call routes");
			// The dialog's answer goes to OnDialogClose, which starts the routes purchase on YES.
			MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Routes", "Do you want to Unlock All Routes?");
			dialog.OnComplete += OnDialogClose;
			unlock_all_routes_val = 0;
		}
		// When all four themes have exactly 5 unlocked, the unlock-all-routes button is
		// deactivated. Nothing in this component activates it again.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_1) == 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_2) == 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_3) == 5 && PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_4) == 5 )
		{
			unlockAllRoutes.gameObject.SetActive(false);
		}
		// Theme 1 is always the group shown on entry, and indexTheme follows it.
		indexTheme = 1;
		Theme1Group.gameObject.SetActive(true);
		Theme2Group.gameObject.SetActive(false);
		Theme3Group.gameObject.SetActive(false);
		Theme4Group.gameObject.SetActive(false);
		// Page elements come in. The back button's fade ends at 0.8 + 0.5 = 1.3 s and sets IamIn
		// to "selectTheme".
		iTween.ScaleTo(selectlevelbg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(selectlevelbg.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Title.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Next.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Next.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Prev.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Prev.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(unlockAllRoutes.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(unlockAllRoutes.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		// Theme 1's group fades in. Groups 2 to 4 get alpha 0.5 with zero duration.
		iTween.FadeTo(Theme1Group.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		iTween.FadeTo(Theme2Group.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", "easeincubic"));
		iTween.FadeTo(Theme3Group.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", "easeincubic"));
		iTween.FadeTo(Theme4Group.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Back.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Back.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic", "onComplete", "selThemeTweenComplete", "onCompleteTarget", gameObject));
	}
	
	
	void SelectThemeOut()
	{
		// HideThemes runs after 1 s, once the group fades (0.2 s delay plus 0.5 s) have ended.
		Invoke ("HideThemes", 1);

		iTween.ScaleTo(selectlevelbg.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(selectlevelbg.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Title.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Title.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Next.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Next.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Prev.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Prev.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(unlockAllRoutes.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(unlockAllRoutes.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.FadeTo(Theme1Group.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		iTween.FadeTo(Theme2Group.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		iTween.FadeTo(Theme3Group.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		iTween.FadeTo(Theme4Group.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(selectTheme_Back.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(selectTheme_Back.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", "easeincubic", "onComplete", "selThemeTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void HideThemes()
	{
		// Deactivates all four theme groups, whichever theme was showing.
		Theme1Group.gameObject.SetActive(false);
		Theme2Group.gameObject.SetActive(false);
		Theme3Group.gameObject.SetActive(false);
		Theme4Group.gameObject.SetActive(false);
	}
	
	void SelectlevelIn()
	{
		// Brings in the grid controls and the first page, entries 0 to 2. Each of the three
		// carries the callback, so IamIn becomes "levelselection" at 1.4 + 0.5 = 1.9 s.
		iTween.ScaleTo(Ttl_SL.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Ttl_SL.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Back_SL.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Back_SL.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Next_SL.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Next_SL.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Home_SL.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_SL.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Mg_SL.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Mg_SL.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Levels[0].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Levels[0].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic", "onComplete", "selLevTweenComplete", "onCompleteTarget", gameObject));
		
		iTween.ScaleTo(Levels[1].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Levels[1].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic", "onComplete", "selLevTweenComplete", "onCompleteTarget", gameObject));
		
		iTween.ScaleTo(Levels[2].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Levels[2].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic", "onComplete", "selLevTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void SelectLevelOut()
	{
		// Shrinks and fades the grid controls, then LevelsReset hides every entry.
		iTween.ScaleTo(Ttl_SL.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Ttl_SL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Back_SL.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Back_SL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Next_SL.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Next_SL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Home_SL.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_SL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Mg_SL.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Mg_SL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		LevelsReset();
	}
	
	void LevelsReset()
	{
		// Hides all twelve Levels entries, whichever page was showing, so the grid is fully
		// cleared.
		for(int i = 0; i <= 11; i++)
		{
			iTween.ScaleTo(Levels[i].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
        	iTween.FadeTo(Levels[i].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
		}
	}
	
	void LevelsPlacingNext()
	{
		// Called after LevelsPlace has already been raised to p. It hides entries 3(p - 1) to 3p -
		// 1 and shows 3p to 3p + 2. For example, p = 2 hides 3 to 5 and shows 6 to 8. Reaching
		// page 1 un-dims Back, and reaching page 3 dims Next to alpha 0.2.
		if(LevelsPlace == 1)
		{
			iTween.ScaleTo(Levels[0].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[0].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[1].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[1].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[2].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[2].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[3].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[3].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[4].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[4].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[5].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[5].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			Btn_Back_SL.color = Released_Color;
		}		

		if(LevelsPlace == 2)
		{
			iTween.ScaleTo(Levels[3].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[3].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[4].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[4].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[5].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[5].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[6].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[6].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[7].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[7].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[8].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[8].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		}
		
		if(LevelsPlace == 3)
		{
			iTween.ScaleTo(Levels[6].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[6].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[7].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[7].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[8].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[8].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[9].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[9].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[10].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[10].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[11].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[11].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			Btn_Next_SL.color = new Vector4(0.5f , 0.5f, 0.5f, 0.2f);
		}
	}
	
	void LevelsPlacingBack()
	{
		// Mirror of LevelsPlacingNext, called after LevelsPlace was lowered to p. It hides 3(p +
		// 1) to 3p + 5 and shows 3p to 3p + 2. Reaching page 0 dims Back, and reaching page 2
		// restores Next.
		if(LevelsPlace == 0)
		{
			iTween.ScaleTo(Levels[3].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[3].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[4].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[4].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[5].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[5].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[0].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[0].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[1].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[1].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[2].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[2].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			Btn_Back_SL.color = new Vector4(0.5f , 0.5f, 0.5f, 0.2f);
		}
		
		if(LevelsPlace == 1)
		{
			iTween.ScaleTo(Levels[6].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[6].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[7].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[7].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[8].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[8].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[3].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[3].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[4].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[4].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[5].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[5].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
		}		

		if(LevelsPlace == 2)
		{
			iTween.ScaleTo(Levels[9].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[9].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[10].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[10].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(Levels[11].gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.linear));
       		iTween.FadeTo(Levels[11].gameObject, iTween.Hash("alpha", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear));
			
			
			iTween.ScaleTo(Levels[6].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[6].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[7].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[7].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			iTween.ScaleTo(Levels[8].gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
        	iTween.FadeTo(Levels[8].gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "easeincubic"));
			
			Btn_Next_SL.color = Released_Color;
		}
	}
	
	void showTotalDollars()
	{
		// Shows the balance text. Invoked 2 s after bus selection opens.
		myTotalDoll.gameObject.SetActive(true);
	}
	
	void TruckSelIn()
	{
		// Counts this entry. On the third or later entry, while buses 2 to 5 all still read
		// "false", it offers the unlock-all-buses purchase and resets the counter.
		unlock_all_bus_val = unlock_all_bus_val + 1;
		Debug.Log ("unlock call Buses===" + unlock_all_bus_val);
		if(unlock_all_bus_val >=3 && PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "false" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "false" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "false" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "false" )
		{
			Debug.Log ("in unlock all buses");
			MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Buses", "Do you want to Unlock All Buses?");
			dialog.OnComplete += OnDialogClose1;
			unlock_all_bus_val = 0;
		}
		// The unlock-all-buses button is deactivated once no bus flag reads "false". Nothing here
		// activates it again.
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked) != "false" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) != "false" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) != "false" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) != "false" )
		{
			unlockAllBuses.gameObject.SetActive(false);
		}
		
		
		Invoke ("showTotalDollars", 2f);
		
		// The play button's fade ends at 1.4 + 0.5 = 1.9 s and sets IamIn to "truckselection".
		iTween.ScaleTo(Ttl_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Ttl_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo(TrainName_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(TrainName_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Next_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Next_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Back_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Back_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Home_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_TotalMoney_Ts.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_TotalMoney_Ts.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(unlockAllBuses.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(unlockAllBuses.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));

		iTween.ScaleTo(TruckPlayBtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(TruckPlayBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic", "onComplete", "selTruTweenComplete", "onCompleteTarget", gameObject));
	}
	
	void TruckSelOut()
	{
		// The balance text is hidden at once, while the other elements fade out after 0.2 s and
		// shrink after 1 s.
		myTotalDoll.gameObject.SetActive(false);
				
		iTween.ScaleTo(Ttl_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Ttl_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Home_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Home_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_TotalMoney_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_TotalMoney_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(TruckPlayBtn.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(TruckPlayBtn.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(TrainName_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(TrainName_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Next_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Next_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(unlockAllBuses.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(unlockAllBuses.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo(Btn_Back_Ts.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Back_Ts.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
	}
	
	void TruckSMove()
	{
		// Activates only Trucks[TruckCount - 1]. At the ends, the arrow that cannot move further
		// is dimmed to alpha 0.2. Buses 2 and 4 restore that arrow. Bus 3 needs no change because
		// it is reached only from 2 or 4, where both arrows are already restored.
		if (TruckCount == 1)
		{
			Trucks[0].gameObject.SetActive(true);	
			Trucks[1].gameObject.SetActive(false);	
			Trucks[2].gameObject.SetActive(false);	
			Trucks[3].gameObject.SetActive(false);	
			Trucks[4].gameObject.SetActive(false);
			
			Btn_Back_Ts.guiTexture.color = new Vector4(0.5f , 0.5f, 0.5f, 0.2f);
		}
		if (TruckCount == 2)
		{
			Trucks[0].gameObject.SetActive(false);	
			Trucks[1].gameObject.SetActive(true);	
			Trucks[2].gameObject.SetActive(false);	
			Trucks[3].gameObject.SetActive(false);	
			Trucks[4].gameObject.SetActive(false);
			
			Btn_Back_Ts.guiTexture.color = Released_Color;
		}
		if (TruckCount == 3)
		{
			Trucks[0].gameObject.SetActive(false);	
			Trucks[1].gameObject.SetActive(false);	
			Trucks[2].gameObject.SetActive(true);	
			Trucks[3].gameObject.SetActive(false);	
			Trucks[4].gameObject.SetActive(false);
		}
		if (TruckCount == 4)
		{
			Trucks[0].gameObject.SetActive(false);	
			Trucks[1].gameObject.SetActive(false);	
			Trucks[2].gameObject.SetActive(false);	
			Trucks[3].gameObject.SetActive(true);	
			Trucks[4].gameObject.SetActive(false);
			
			Btn_Next_Ts.guiTexture.color = Released_Color;
		}
		if (TruckCount == 5)
		{
			Trucks[0].gameObject.SetActive(false);	
			Trucks[1].gameObject.SetActive(false);	
			Trucks[2].gameObject.SetActive(false);	
			Trucks[3].gameObject.SetActive(false);	
			Trucks[4].gameObject.SetActive(true);
			
			Btn_Next_Ts.guiTexture.color = new Vector4(0.5f , 0.5f, 0.5f, 0.2f);
		}
	}
	/// <summary>
	/// YES starts the unlock-all-routes purchase at sku position 1. NO only logs, and any other
	/// result does nothing.
	/// </summary>
	void OnDialogClose(MNDialogResult result)
    {
        switch(result)
        {
            case MNDialogResult.YES:
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[1]);
				Debug.Log("Yes button pressed");
                break;
            case MNDialogResult.NO:
                Debug.Log("No button pressed");
                break;
        }
    }
	
	/// <summary>
	/// YES starts the unlock-all-buses purchase at sku position 2. NO only logs, and any other
	/// result does nothing.
	/// </summary>
	void OnDialogClose1(MNDialogResult result)
	{
	switch(result)
	{
	case MNDialogResult.YES:
		GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[2]);
		Debug.Log("Yes button pressed");
		break;
	case MNDialogResult.NO:
		Debug.Log("No button pressed");
		break;
	}
	}
}
