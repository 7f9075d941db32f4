// The scene builders: each makes the objects that its scene's scripts find by name or hold in
// public fields, and wires them before the scene wakes. No art: textures are blank, named after
// their field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Next grid cell for Gui, counted row by row: column cell % 16, row cell / 16. Every scene
	/// builder resets it to 0, so each scene lays out from the top-left again.
	/// </summary>
	static int cell;

	public static void Register ()
	{
		// The 20 theme levels, LEVEL1_1 to LEVEL4_5, and the 4 free levels all share one builder,
		// LevelScene.
		Player.Register ("Menu_TrainSim", MenuScene);
		Player.Register ("Loading", LoadingScene);
		for (int theme = 1; theme <= 4; theme++)
			for (int level = 1; level <= 5; level++)
				Player.Register ("LEVEL" + theme + "_" + level, LevelScene);
		for (int free = 1; free <= 4; free++)
			Player.Register ("LEVELFree_" + free, LevelScene);
		Player.Register ("levelcomplete", LevelCompleteScene);
	}

	static void MenuScene ()
	{
		cell = 0;
		GameObject cam = Obj ("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		Obj ("gameConfigs").AddComponent<gameConfigs> ();
		OBMENOInApps apps = Obj ("OBMENOInApps").AddComponent<OBMENOInApps> ();
		apps.allSkus = new string[] { "remove_ads", "unlock_all_routes", "unlock_all_buses", "unlock_everything",
			"coins_1", "coins_2", "coins_3", "coins_4", "coins_5" };
		Obj ("OBMENOInAppManager").AddComponent<OBMENOInAppManager> ();
		MenuGUI_FT menu = Obj ("MenuGUI_FT").AddComponent<MenuGUI_FT> ();
		menu.MyGameCam = cam;
		// Each theme gets a group of five level buttons, each holding a Lock child. Fields are
		// found by name through reflection, so a button called Theme2_Level3 needs a public field
		// of exactly that name; if none exists GetField returns null and SetValue throws.
		for (int theme = 1; theme <= 4; theme++) {
			GameObject group = Obj ("Theme" + theme + "Group");
			GUITexture[] levels = new GUITexture[5];
			for (int level = 0; level < 5; level++) {
				levels [level] = Gui ("Theme" + theme + "_Level" + (level + 1), group);
				Obj ("Lock", levels [level].gameObject);
				typeof(MenuGUI_FT).GetField (levels [level].gameObject.name).SetValue (menu, levels [level]);
			}
			typeof(MenuGUI_FT).GetField ("Theme" + theme + "Group").SetValue (menu, group);
			typeof(MenuGUI_FT).GetField ("levelLocks_Th" + theme).SetValue (menu, levels);
		}
		menu.areYouSureObj = Obj ("areYouSureObj");
		menu.AreYouSureYES = Gui ("AreYouSureYES", menu.areYouSureObj);
		menu.AreYouSureNO = Gui ("AreYouSureNO", menu.areYouSureObj);
		// Runs after the wiring above because Fill only sets null fields; it makes the rest, with
		// a 12-long Levels array and a 5-long Trucks array.
		Fill (menu, null, new Dictionary<string, int> { { "Levels", 12 }, { "Trucks", 5 } });
		Hide (menu.NotEnoughMoney);
		// Leaves Trucks[0] active and deactivates the other four.
		for (int bus = 1; bus < 5; bus++)
			menu.Trucks [bus].SetActive (false);
	}

	static void LoadingScene ()
	{
		cell = 0;
		Fill (Obj ("Loading").AddComponent<Loading> ());
	}

	static void LevelScene ()
	{
		cell = 0;
		Obj ("gameConfigs").AddComponent<gameConfigs> ();
		Fill (Obj ("SoundController").AddComponent<SoundController> ());
		LevelCharController chars = Obj ("LevelCharController").AddComponent<LevelCharController> ();
		// Each path has two child points; boarding passengers go from x 4 to x 1, leaving ones
		// from x 1 to x 4 along z -2.
		GameObject board = Path ("BoardPath", new Vector3 (4, 0, 0), new Vector3 (1, 0, 0));
		GameObject leave = Path ("LeavePath", new Vector3 (1, 0, -2), new Vector3 (4, 0, -2));
		for (int stop = 1; stop <= 4; stop++) {
			// Stop n takes its passenger counts from entry n - 1 of LevelCharController's two
			// arrays, and each passenger starts on the first point of its path.
			typeof(LevelCharController).GetField ("CharacterAnimU" + stop).SetValue (chars,
				Passengers ("PassengerU" + stop + "_", LevelCharController.numberOfPersonsIntoBus [stop - 1], board));
			typeof(LevelCharController).GetField ("CharacterAnimD" + stop).SetValue (chars,
				Passengers ("PassengerD" + stop + "_", LevelCharController.numberOfPersonsOutBus [stop - 1], leave));
		}

		GameObject cam = Obj ("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<AudioSource> ();
		newsmoothfollow follow = cam.AddComponent<newsmoothfollow> ();
		for (int stop = 1; stop <= 4; stop++) {
			// Stop n's trigger sits at z 100n and its bus spot 10 further on, turned 90n degrees:
			// stop 2 gives a trigger at z 200 and a spot at (3, 0, 210) facing 180 degrees.
			GameObject trigger = Obj ("BusStopTriggers" + stop, null, new Vector3 (0, 0, 100 * stop));
			trigger.AddComponent<Collider> ();
			typeof(newsmoothfollow).GetField (trigger.name).SetValue (follow, trigger);
			GameObject spot = Obj ("busStopBusPosition" + stop, null, new Vector3 (3, 0, 100 * stop + 10));
			spot.transform.localEulerAngles = new Vector3 (0, 90 * stop, 0);
			typeof(newsmoothfollow).GetField (spot.name).SetValue (follow, spot);
		}
		// After the stops are wired, so Fill only makes the other empty fields, such as the six
		// packs.
		Fill (follow);
		Obj ("Sound_LevalFail");

		// The pause screen starts before the bus hides it, so its sound icon follows the volume.
		GameObject pause = Obj ("PauseScreen");
		Fill (pause.AddComponent<GUI_Pause> (), pause, new Dictionary<string, int> { { "Facts", 15 } });
		GameObject bus = Obj ("Bus");
		bus.AddComponent<Rigidbody> ();
		// The camera spots are children of the bus, so they move with it.
		Obj ("CubeCamara", bus, new Vector3 (0, 3, -8));
		Obj ("BackViewCamara", bus, new Vector3 (0, 3, 8));
		Obj ("topviewcamera", bus, new Vector3 (0, 20, 0));
		Obj ("levelCompCam", bus, new Vector3 (6, 2, 0));
		openDoors doors = Obj ("BusDoors", bus).AddComponent<openDoors> ();
		// The doors' empty fields get objects made under BusDoors.
		Fill (doors, doors.gameObject);
		JControlledCar car = bus.AddComponent<JControlledCar> ();
		// The first two wheels are front ones, which JCar steers.
		car.wheels = new WheelData[] { Wheel (bus, "WheelFL", true), Wheel (bus, "WheelFR", true), Wheel (bus, "WheelRL", false), Wheel (bus, "WheelRR", false) };
		car.CharactersInBus = Obj ("CharactersInBus", bus);
		car.pausesymbol = Gui ("pause");
		car.PlayAreaObj = Obj ("PlayArea_GUI");
		Fill (car);
		bus.AddComponent<JFlipBack> ();

		GameObject fail = Obj ("levelfailpage");
		Gui ("replay", fail);
		Gui ("homebtn", fail);
		Gui ("mgamesbtn", fail);
		// Only level 1 opens behind its help. HelpOkBtn stays a root object: the level-1 tap
		// handler looks it up after HelpText is hidden.
		if (Player.Scene == "LEVEL1_1") {
			Gui ("HelpText");
			Gui ("HelpOkBtn");
		}
		Obj ("ButtonSound");
		Obj ("StationSound");

		// These tags are what the collide command searches for among active objects.
		Obj ("ObstacleTrig").AddComponent<Collider> ().gameObject.tag = "ObstacleTrig";
		Obj ("Destination").AddComponent<Collider> ();
		for (int pack = 1; pack <= 6; pack++) {
			Obj ("Pack" + pack + "False").AddComponent<Collider> ();
			Obj ("Pack" + pack + "True").AddComponent<Collider> ();
		}
		Obj ("AICar").tag = "AIcars";
		Obj ("CrashPoint").tag = "crashPoint";
		Obj ("Obstacle").tag = "obstacle";

		GameObject controls = Obj ("Controls");
		Fill (controls.AddComponent<multitouch> (), controls);
		Fill (Obj ("Steering", controls).AddComponent<steerworking> (), controls);
		Fill (Obj ("HealthBar").AddComponent<HealthBar> (), null, new Dictionary<string, int> { { "Bars", 3 } });
		CamScript camScript = Obj ("CamScript").AddComponent<CamScript> ();
		// The script's Target is its own object, and Fill parents the objects it makes to it; the
		// CamAtPos objects it made are then raised to heights 2, 4 and 6.
		camScript.Target = camScript.gameObject;
		Fill (camScript, camScript.gameObject);
		camScript.CamAtPos2.transform.localPosition = new Vector3 (0, 2, 0);
		camScript.CamAtPos3.transform.localPosition = new Vector3 (0, 4, 0);
		camScript.CamAtPos4.transform.localPosition = new Vector3 (0, 6, 0);
		Obj ("moveMeNow").AddComponent<moveMeNow> ();
	}

	static void LevelCompleteScene ()
	{
		cell = 0;
		Levelcomplete complete = Obj ("Levelcomplete").AddComponent<Levelcomplete> ();
		// Fill comes first, so the six elements hidden below exist.
		Fill (complete);
		Hide (complete.RateMeBoard);
		Hide (complete.Btn_Ok);
		Hide (complete.Btn_Close);
		Hide (complete.Star1);
		Hide (complete.Star2);
		Hide (complete.Star3);
	}

	static GameObject Obj (string name, GameObject parent = null, Vector3 at = default(Vector3))
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = at;
		// Any name containing sound, in any case, gets an AudioSource: SoundController,
		// Sound_LevalFail, ButtonSound and StationSound here, and the Sound_ fields Fill makes.
		if (name.ToLower ().Contains ("sound"))
			go.AddComponent<AudioSource> ();
		return go;
	}

	/// <summary>A 64-pixel screen element centred in the next free cell of a 16 by 10 grid, so that
	/// no two rects overlap; the top-left 2 by 2 cells stay free for the level's camera button.</summary>
	static GUITexture Gui (string name, GameObject parent = null)
	{
		// Skips cells 0, 1, 16 and 17. A scene's first element lands in cell 2, at x (2 + 0.5) /
		// 16 = 0.15625 and y 1 - 0.5 / 10 = 0.95; after cell 15 comes 16, which is skipped to 18.
		while (cell % 16 < 2 && cell / 16 < 2)
			cell++;
		GameObject go = Obj (name, parent);
		go.transform.position = new Vector3 ((cell % 16 + 0.5f) / 16, 1 - (cell / 16 + 0.5f) / 10, 0);
		// Zero scale leaves the size to pixelInset alone, so GetScreenRect gives a 64 by 64 rect
		// centred on the position in pixels.
		go.transform.localScale = Vector3.zero;
		cell++;
		GUITexture element = go.AddComponent<GUITexture> ();
		element.texture = new Texture2D { name = name };
		element.pixelInset = new Rect (-32, -32, 64, 64);
		return element;
	}

	static void Hide (GUITexture element)
	{
		// Only the alpha goes to 0; the element stays active.
		element.color = new Color (0.5f, 0.5f, 0.5f, 0);
	}

	/// <summary>Gives each empty public field of the script an object named after the field (a
	/// screen element, a text, a blank texture, a style or a plain object), arrays as long as
	/// lengths says.</summary>
	static void Fill (MonoBehaviour script, GameObject parent = null, Dictionary<string, int> lengths = null)
	{
		// DeclaredOnly: public fields inherited from a base class are not filled.
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (field.GetValue (script) != null)
				continue;
			bool isArray = field.FieldType.IsArray;
			Type type = isArray ? field.FieldType.GetElementType () : field.FieldType;
			// A non-array field makes one object; an array takes its length from lengths, else 0,
			// which assigns an empty array.
			int count = !isArray ? 1 : lengths != null && lengths.ContainsKey (field.Name) ? lengths [field.Name] : 0;
			Array made = Array.CreateInstance (type, count);
			for (int i = 0; i < count; i++)
				made.SetValue (Make (type, isArray ? field.Name + i : field.Name, parent), i);
			// Make returns null for types it does not know, so such a field stays null, while an
			// empty array is still assigned.
			if (count > 0 && made.GetValue (0) == null)
				continue;
			field.SetValue (script, isArray ? made : made.GetValue (0));
		}
	}

	static object Make (Type type, string name, GameObject parent)
	{
		if (type == typeof(GameObject))
			return Obj (name, parent);
		if (type == typeof(GUITexture))
			return Gui (name, parent);
		if (type == typeof(GUIText))
			return Obj (name, parent).AddComponent<GUIText> ();
		if (type == typeof(Texture) || type == typeof(Texture2D))
			return new Texture2D { name = name };
		if (type == typeof(GUIStyle))
			return new GUIStyle ();
		return null;
	}

	static GameObject Path (string name, Vector3 from, Vector3 to)
	{
		GameObject path = Obj (name);
		// Children 0 and 1 are the start and end points that Passengers and SplineController read
		// in order.
		Obj (name + "0", path, from);
		Obj (name + "1", path, to);
		return path;
	}

	static Animator[] Passengers (string name, int count, GameObject path)
	{
		Animator[] passengers = new Animator[count];
		for (int i = 0; i < count; i++) {
			GameObject passenger = Obj (name + i, null, path.transform.GetChild (0).position);
			passengers [i] = passenger.AddComponent<Animator> ();
			passenger.AddComponent<CharacterAnimator> ();
			passenger.AddComponent<SplineController> ().Path = path;
		}
		return passengers;
	}

	static WheelData Wheel (GameObject bus, string name, bool front)
	{
		// The collider sits on a child of the bus named after the wheel.
		return new WheelData { col = Obj (name, bus).AddComponent<WheelCollider> (), front = front };
	}
}
