// The start: does Unity's part for the game's scripts. It builds the game's three scenes in code (the
// objects the scripts look up and the fields their scenes set; missing art is a blank Texture), loads
// "splash", runs frames, and reads commands from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Player
{
	/// <summary>
	/// Seconds of game time per frame; "wait" turns seconds into a frame count with it, so "wait 1"
	/// runs 50 frames and "wait 0.1" runs 5.
	/// </summary>
	public const float FrameLength = 0.02f;

	public static void Main()
	{
		// Set by the quitting handler, so the loop stops reading input once the game asks to quit;
		// end of input, where ReadLine gives null, stops it as well.
		bool quit = false;
		Application.quitting += () => quit = true;
		Start();
		string line;
		while (!quit && (line = Console.ReadLine()) != null) Run(line);
	}

	// A fresh engine with the game's scenes; "splash" is loaded and its first frame run.
	public static void Start()
	{
		// Reset comes first so each call to Start begins with a fresh engine, and the scenes and
		// the prefab must be registered before LoadLevel names "splash".
		Engine.Reset();
		Engine.Scenes["splash"] = Splash;
		Engine.Scenes["Loading"] = Loading;
		Engine.Scenes["PlayArea"] = PlayArea;
		Engine.Prefabs["Collide"] = new Object { name = "Collide" };
		Application.LoadLevel("splash");
		Engine.Frame(FrameLength);
	}

	public static void Run(string line)
	{
		// A command is "show", "wait <seconds>", or one of click, trigger, collide or ground
		// followed by an object name and a third word; repeated spaces are dropped and a blank
		// line does nothing.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (word.Length == 0) return;
		// The branches are tried in order: a "wait" whose number does not parse falls through to
		// "can't read", like any other unknown form. The invariant culture makes "0.5" read the
		// same under any locale, and a wait that rounds to no frames, such as "wait -1", runs
		// none. The target must be an active object that GameObject.Find can see.
		if (word.Length == 1 && word[0] == "show") Show();
		else if (word.Length == 2 && word[0] == "wait" && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--) Engine.Frame(FrameLength);
		else if (word.Length != 3 || !new[] { "click", "trigger", "collide", "ground" }.Contains(word[0])) Console.WriteLine("can't read: " + line);
		else if (GameObject.Find(word[1]) == null) Console.WriteLine("no active object named " + word[1]);
		else Act(word[0], GameObject.Find(word[1]), word[2]);
	}

	/// <summary>
	/// "click" sends the third word as a message name to the target's scripts. The other commands
	/// build a throwaway object named and tagged with the third word and carrying a Collider.
	/// "ground" sets that collider as the ground of every WheelCollider under the target and leaves
	/// it in the scene. "trigger" and "collide" pass it to OnTriggerEnter, or to OnCollisionEnter
	/// in a Collision whose one contact point is the target's position.
	/// </summary>
	private static void Act(string command, GameObject target, string tag)
	{
		if (command == "click")
		{
			target.SendMessage(tag);
			return;
		}
		GameObject other = new GameObject(tag);
		other.tag = tag;
		Collider collider = other.AddComponent<Collider>();
		if (command == "ground")
		{
			foreach (WheelCollider wheel in target.transform.GetComponentsInChildren<WheelCollider>()) wheel.ground = collider;
			return;
		}
		// The collider's object gets a parent named after the tag plus "Parent" before the message
		// goes out; afterwards Destroy is called only on that parent.
		other.transform.parent = new GameObject(tag + "Parent").transform;
		if (command == "trigger") target.SendMessage("OnTriggerEnter", collider);
		else target.SendMessage("OnCollisionEnter", new Collision { gameObject = other, contacts = new[] { new ContactPoint { point = target.transform.position } } });
		Object.Destroy(other.transform.parent.gameObject);
	}

	/// <summary>
	/// Prints one line each for: the scene; the time scale; active root objects; canvases that are
	/// enabled and active in the hierarchy; every Text with its contents, active or not; playing
	/// sounds; and the stored prefs.
	/// </summary>
	private static void Show()
	{
		Console.WriteLine("scene " + Engine.Scene);
		Console.WriteLine("timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (GameObject go in Roots()) if (go.activeSelf) Console.WriteLine("object " + go.name);
		foreach (Canvas canvas in All<Canvas>()) if (canvas.enabled && canvas.gameObject.activeInHierarchy) Console.WriteLine("canvas " + canvas.name);
		foreach (Text text in All<Text>()) Console.WriteLine("text " + text.name + ": " + text.text);
		foreach (AudioSource source in All<AudioSource>()) if (source.isPlaying) Console.WriteLine("sound " + source.name);
		foreach (KeyValuePair<string, int> pref in Engine.Prefs) Console.WriteLine("pref " + pref.Key + "=" + pref.Value);
	}

	/// <summary>
	/// ToList takes a snapshot of the parentless objects, so the result stays fixed even if the
	/// engine's object list changes while it is read.
	/// </summary>
	private static IEnumerable<GameObject> Roots() { return Engine.Objects.Where(o => o.transform.parent == null).ToList(); }
	/// <summary>
	/// Components of type T on every root and its descendants, inactive ones included.
	/// </summary>
	private static IEnumerable<T> All<T>() { return Roots().SelectMany(o => o.transform.GetComponentsInChildren<T>()); }

	/// <summary>
	/// Fill must run before SplashAnim.Play and before the loop flags are set, because it creates
	/// the Animation and the three AudioSources.
	/// </summary>
	private static void Splash()
	{
		GameObject root = new GameObject("Splash");
		splash menu = root.AddComponent<splash>();
		Fill(menu, root);
		menu.SplashAnim.Play();
		new GameObject("Add").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject forSound = new GameObject("forSound");
		BGSound sound = forSound.AddComponent<BGSound>();
		Fill(sound, forSound);
		sound.bg.loop = sound.playArea.loop = sound.CarEngine.loop = true;
		forSound.AddComponent<AudioListener>();
	}

	private static void Loading()
	{
		GameObject root = new GameObject("Loading");
		Fill(root.AddComponent<LoadingCanvas>(), root);
	}

	/// <summary>
	/// Fields set before a Fill call are no longer null, so Fill leaves them alone. Fields that
	/// Fill creates, such as Crashed, PlayAreaMenu, LevelCompletedAlert and Drop, are used only
	/// after the matching Fill. gameOver.levelcompleted takes area's LevelCompletedAlert, so both
	/// scripts share one object.
	/// </summary>
	private static void PlayArea()
	{
		// Only Truck_1 gets its own script. trucks[2] carries the forklift hook, and trucks[3]
		// carries the snow-plow chain Body1 > Body2 > Body3, with the crane hook on Body1.
		GameObject[] trucks = { Vehicle("Truck_1"), Vehicle("Truck_2"), Vehicle("Truck_3"), Vehicle("Truck_4") };
		trucks[0].AddComponent<Truck_1>().JunkCars = JunkCars(trucks[0], "TruckCar");
		GameObject forkHook = Child("Hook", trucks[2]);
		forkHook.AddComponent<Hook>().JunkCars = JunkCars(forkHook, "ForkLiftCar");
		GameObject body1 = Child("SnowPlowTruckBody1", trucks[3]);
		GameObject body2 = Child("SnowPlowTruckBody2", body1);
		GameObject body3 = Child("SnowPlowTruckBody3", body2);
		body3.AddComponent<Animation>();
		GameObject craneHook = Child("Hook", body1);
		craneHook.AddComponent<Hook>().JunkCars = JunkCars(craneHook, "CraneCar");

		GameObject main = new GameObject("MainCamera");
		main.AddComponent<Camera>();
		playarea area = main.AddComponent<playarea>();
		GameOver gameOver = main.AddComponent<GameOver>();
		main.AddComponent<CarCamera>();
		BodyRotation body = main.AddComponent<BodyRotation>();
		EventTriggerSetUp controls = main.AddComponent<EventTriggerSetUp>();
		area.UserTruck = trucks;
		area.LifeBar = Child("LifeBar", main);
		area.LifeTruck = Child("LifeTruck", area.LifeBar).AddComponent<Image>();
		area.SteeringT = Art("SteeringT", 2);
		area.ButtonT = Art("ButtonT", 2);
		area.TiltT = Art("TiltT", 2);
		area.LevelT = Art("LevelT", 40);
		area.MissionT = Art("MissionT", 40);
		area.SensivityR = Images("SensivityR", 10, main);
		area.LockImg = Images("LockImg", 40, main);
		area.TruckPos = new Vector3[40];
		area.TruckRot = new Vector3[40];
		area.GM = new bool[3];
		GameObject checkPoints = new GameObject("LevelCheckPoints");
		GameObject parking = new GameObject("ParkingPlace");
		// Level n fills index n-1. For example, level 3 gives TruckPos (3, 0, -3) and TruckRot (0,
		// 27, 0), 30 children tagged "CheckP" under LevelCheckPoints/Level3, and an empty Level3
		// under ParkingPlace.
		for (int level = 1; level <= 40; level++)
		{
			area.TruckPos[level - 1] = new Vector3(level, 0, -level);
			area.TruckRot[level - 1] = new Vector3(0, level * 9, 0);
			GameObject points = Child("Level" + level, checkPoints);
			for (int i = 0; i < 30; i++) Child("CheckPoint", points).tag = "CheckP";
			Child("Level" + level, parking);
		}
		area.LevelCheckPoints = checkPoints.transform;
		area.ParkingPlace = parking.transform;
		Fill(area, main);
		area.Crashed.gameObject.AddComponent<Animation>();
		area.PlayAreaMenu.gameObject.AddComponent<RCC_MobileButtons>().steeringWheel = Child("steeringWheel", area.PlayAreaMenu.gameObject).AddComponent<RawImage>();
		gameOver.starsT = Art("starsT", 3);
		gameOver.levelcompleted = area.LevelCompletedAlert;
		Fill(gameOver, main);
		body.SnowPlowTruckBody1 = body1;
		body.SnowPlowTruckBody2 = body2;
		body.SnowPlowTruckBody3 = body3;
		Fill(body, main);
		body.Drop.enabled = false;
		Fill(controls, main);
	}

	// A vehicle as the scene has it: Rigidbody, RCC controller, CarDriver, a cab camera and four wheels.
	private static GameObject Vehicle(string name)
	{
		// Children are made in the order Camera, ColliderFL, FL, ColliderFR, FR, ColliderRL, RL,
		// ColliderRR, RR. Indexes 0 to 3 stand for FL, FR, RL and RR in both arrays, so each
		// WheelAlignment is linked to the collider at the same place.
		GameObject vehicle = new GameObject(name);
		vehicle.AddComponent<Rigidbody>();
		CarDriver driver = vehicle.AddComponent<CarDriver>();
		driver.RCCv3 = vehicle.AddComponent<RCC_CarControllerV3>();
		driver.hited = true;
		Child("Camera", vehicle).AddComponent<Camera>();
		WheelCollider[] colliders = new WheelCollider[4];
		Transform[] wheels = new Transform[4];
		string[] place = { "FL", "FR", "RL", "RR" };
		for (int i = 0; i < 4; i++)
		{
			colliders[i] = Child("Collider" + place[i], vehicle).AddComponent<WheelCollider>();
			WheelAlignment wheel = Child(place[i], vehicle).AddComponent<WheelAlignment>();
			wheel.correspondingCollider = colliders[i];
			wheels[i] = wheel.transform;
		}
		driver.FrontLeftWheel = colliders[0];
		driver.FrontRightWheel = colliders[1];
		driver.RearLeftWheel = colliders[2];
		driver.RearRightWheel = colliders[3];
		driver.FL = wheels[0];
		driver.FR = wheels[1];
		driver.RL = wheels[2];
		driver.RR = wheels[3];
		return vehicle;
	}

	/// <summary>
	/// For example, "TruckCar" gives children TruckCar1, TruckCar2 and TruckCar3, each with a
	/// JunkCar.
	/// </summary>
	private static GameObject[] JunkCars(GameObject holder, string name)
	{
		GameObject[] cars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			cars[i] = Child(name + (i + 1), holder);
			cars[i].AddComponent<JunkCar>();
		}
		return cars;
	}

	private static GameObject Child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Numbering starts at 1, so Art("LevelT", 40) gives blank textures LevelT1 to LevelT40.
	/// </summary>
	private static Texture[] Art(string name, int count)
	{
		return Enumerable.Range(1, count).Select(i => new Texture { name = name + i }).ToArray();
	}

	private static RawImage[] Images(string name, int count, GameObject parent)
	{
		return Enumerable.Range(1, count).Select(i => Child(name + i, parent).AddComponent<RawImage>()).ToArray();
	}

	// Each UI field and texture that is still empty gets an object named after the field (after
	// "Script.field" where another field already took the name).
	private static void Fill(Component script, GameObject parent)
	{
		// Only public instance fields are seen, and only those still null are filled. The name
		// check searches the parent's whole subtree: if a field named Drop met an existing object
		// named Drop, BodyRotation's new child would be "BodyRotation.Drop". Fields of other
		// types, such as GameObject, Transform or arrays, stay null.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.GetValue(script) != null) continue;
			string name = parent.transform.GetComponentsInChildren<Transform>().Any(t => t.name == field.Name)
				? script.GetType().Name + "." + field.Name : field.Name;
			if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = name });
			else if (typeof(Behaviour).IsAssignableFrom(field.FieldType))
				field.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(Child(name, parent), null));
		}
	}
}
