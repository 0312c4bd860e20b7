/*
 * Builds every scene in code. Register gives the scene manager one builder per index from 0 to 17,
 * and each builder calls Build with its own index. Build adds the managers every scene has,
 * GUIManager's objects through Gui, and a LevelManager set from the level number; levels 2 and up
 * also get the battlefield through Battlefield. Every object comes from Obj, which names, parents,
 * places and turns a new GameObject, or from Add, which does the same and then adds one component.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The game's 18 scenes, built in code from its own classes as its scene files lay them out: 0 and 1
// the menu, 2 to 15 the missions, 16 and 17 the survival maps, each level the same battlefield.
// Art is blank; sounds are blank clips.
public static class Scenes
{
	// TargetKills of the levels 2 to 15, from the mission texts.
	static readonly int[] Targets = { 3, 4, 1, 6, 10, 6, 22, 15, 8, 10, 1, 1, 15, 30 };

	// GUIManager's objects that lie on a screen (the first name), and those shown at start.
	static readonly string[] Screens = {
		"Gun2Obj buyModern", "Gun3Obj buyDelta", "Gun4Obj buyVictor", "Gun5Obj buyTAR", "OptionsObj TiltButton TouchButton",
		"missionObj nextBTN PrevBTN map1 map2 map1Name map2Name BuyMapBTN", "gameHUDObj healthSlider buyAMO",
		"SubmissionsPanel Locked SurvivalLocked MissionBtn SurvivalBtn"
	};
	/// <summary>
	/// Padded with a space at each end so that the check in Gui, Contains(" " + name + " "),
	/// matches whole names only: " map1 " is found, but " map2 " is not, so map2 starts hidden even
	/// though map2Name's text shares its start.
	/// </summary>
	const string Shown = " buyModern buyDelta buyVictor buyTAR nextBTN map1 map1Name healthSlider buyAMO SurvivalLocked MissionBtn SurvivalBtn ";

	public static void Register()
	{
		for (int i = 0; i < 18; i++)
		{
			// Copies the loop variable so that each lambda captures its own index. A for loop's i
			// is one shared variable, so capturing it directly would make every builder see 18.
			int level = i;
			// Index 0 and index 1 share the name "main menui". Otherwise 16 is "myScene", 17 is
			// "scene2", and the rest are named by number, so 5 gives "level5".
			SceneManager.AddScene(i < 2 ? "main menui" : i == 16 ? "myScene" : i == 17 ? "scene2" : "level" + i, () => Build(level));
		}
	}

	static void Build(int level)
	{
		Add<GameManager>("GameManager");
		GUIManager gui = Gui();
		SoundManager sounds = Add<SoundManager>("SoundManager");
		sounds.gameObject.AddComponent<AudioSource>();
		// Each public field of SoundManager gets a blank clip named after it, so PlayOneShot never
		// receives a null clip. This holds only while every public field there is an AudioClip; a
		// public field of another type would make SetValue throw.
		foreach (FieldInfo f in typeof(SoundManager).GetFields())
		{
			f.SetValue(sounds, new AudioClip { name = f.Name });
		}
		LevelManager levels = Add<LevelManager>("LevelManager");
		levels.Mission = level >= 2 && level <= 15;
		// Maps level 2 to Targets[0] = 3 and level 15 to Targets[13] = 30. The menu and survival
		// levels get 0.
		levels.TargetKills = levels.Mission ? Targets[level - 2] : 0;
		Add<energymenager>("energymenager");
		Add<ScoreManager>("ScoreManager");
		// Only scene 0 gets this plugin; scene 1, the other menu, does not.
		if (level == 0)
		{
			Add<StartAppBackPlugin>("StartAppBackPlugin");
		}
		if (level >= 2)
		{
			Battlefield(gui, levels);
		}
	}

	// Every public field of GUIManager gets an object named after it.
	static GUIManager Gui()
	{
		GUIManager gui = Add<GUIManager>("GUIManager");
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		foreach (FieldInfo f in typeof(GUIManager).GetFields())
		{
			// Finds the screen whose list after its first word names this field; for example,
			// healthSlider gives gameHUDObj. Fields named in no entry get null and sit at the
			// root.
			string screen = Screens.FirstOrDefault(s => s.Split(' ').Skip(1).Contains(f.Name))?.Split(' ')[0];
			if (f.FieldType == typeof(Text))
			{
				f.SetValue(gui, Add<Text>(f.Name));
			}
			else if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(GameObject[]))
			{
				// Array fields get 12 objects named like name[0] to name[11]. made[screen] throws
				// KeyNotFoundException unless the screen's own field was handled earlier in
				// GetFields order, which .NET does not promise to be declaration order.
				GameObject[] objects = Enumerable.Range(0, f.FieldType.IsArray ? 12 : 1)
					.Select(i => Obj(f.FieldType.IsArray ? f.Name + "[" + i + "]" : f.Name, new Vector3(), screen == null ? null : made[screen].transform)).ToArray();
				foreach (GameObject o in objects)
				{
					// Every element of an array shares one active state. An object listed in Shown
					// is active itself but is still not active in the hierarchy while its screen
					// holder, which is absent from Shown, is inactive.
					o.SetActive(Shown.Contains(" " + f.Name + " "));
				}
				// The first element stands for the whole array when it is used as a screen parent.
				made[f.Name] = objects[0];
				f.SetValue(gui, f.FieldType.IsArray ? objects : objects[0]);
			}
		}
		// Gives the health object a Slider, which is the one Player.Show reports as health.
		gui.healthSlider.AddComponent<Slider>();
		return gui;
	}

	static void Battlefield(GUIManager gui, LevelManager levels)
	{
		GunHanddle gun = Add<GunHanddle>("Player", new Vector3(0, 2, 0));
		gun.gameObject.AddComponent<Camera>();
		Guns guns = gun.gameObject.AddComponent<Guns>();
		guns.gun1 = Obj("gun1", gun.transform.position, gun.transform);
		guns.gun2 = Obj("gun2", gun.transform.position, gun.transform);
		guns.gun3 = Obj("gun3", gun.transform.position, gun.transform);
		zoommanager zoom = gun.gameObject.AddComponent<zoommanager>();
		zoom.player = gun.gameObject;
		zoom.Slider = Add<Scrollbar>("Scrollbar").gameObject;

		// Prefabs lie under an inactive holder: never updated, hit or found, only copied.
		Transform prefabs = Obj("Prefabs").transform;
		prefabs.gameObject.SetActive(false);
		// Shooters and troopers get a Head sphere of radius 0.2 at 1.7 up and a Body sphere of
		// radius 0.45 at 1 up. The bomber's only collider does not start with "Head", so
		// GunHanddle.Shoot always pays the body reward for it.
		GameObject shooter = Enemy("shooter", new Vector3(), prefabs, "Head", "Body");
		shooter.AddComponent<shooter_enemy_AI>().Timestep = 1;
		shooter.AddComponent<Animator>();
		GameObject trooper = Enemy("trooper", new Vector3(), prefabs, "Head", "Body");
		trooper.AddComponent<trooperAlert>().Alert = gui.TrooperAlert;
		GameObject bomber = Enemy("bomber", new Vector3(), prefabs, "BodyHIt 1");
		movment route = bomber.AddComponent<movment>();
		// Side 1 keeps x as given, so the pairs become points a to d at (-20,0,45), (-10,0,32),
		// (-5,0,20) and (0,0,8).
		GameObject[] way = Points("bomber route", 1, -20, 45, -10, 32, -5, 20, 0, 8);
		route.speed = 1.5f;
		route.pointa = way[0];
		route.pointb = way[1];
		route.pointc = way[2];
		route.pointd = way[3];

		// A yaw of 180 turns the generator to face -z, back toward the player at the origin.
		shootergenerator shooters = Add<shootergenerator>("shootergenerator", new Vector3(0, 0, 60), null, 180);
		shooters.Timestep = 3;
		shooters.shooter = shooter;
		shooters.MissionMode = levels.Mission;
		bombergenerator bombers = Add<bombergenerator>("bombergenerator", new Vector3(0, 0, 50), null, 180);
		bombers.Timestep = 8;
		bombers.bomber = bomber;
		bombers.point1 = Obj("point1", new Vector3(-25, 0, 50));
		bombers.point2 = Obj("point2", new Vector3(25, 0, 50));
		bomberScene1 scene1 = Add<bomberScene1>("bomberScene1", new Vector3(-30, 0, 55), null, 180);
		scene1.Timestep = 12;
		scene1.bomber = bomber;
		// A trigger of radius 1.5 on the bomber route's point b, at (-10,0,32).
		Sphere(Add<bomberPass>("bomberPass", way[1].transform.position).gameObject, 1.5f).isTrigger = true;

		for (int t = 1; t <= 2; t++)
		{
			TruckMovement truck = Add<TruckMovement>("Truck" + t, new Vector3(t == 1 ? 30 : -30, 0, 100));
			// Truck2 uses side -1, which mirrors x, so its first point is (-30,0,85) where
			// Truck1's is (30,0,85). Each road has six points, a to f.
			GameObject[] road = Points(truck.name, t == 1 ? 1 : -1, 30, 85, 25, 65, 15, 50, 35, 55, 45, 75, 40, 95);
			truck.speed = 6;
			truck.pointa = road[0];
			truck.pointb = road[1];
			truck.pointc = road[2];
			truck.pointd = road[3];
			truck.pointe = road[4];
			truck.pointf = road[5];
			// An empty collider name puts a radius 0.45 sphere on the driver itself, and parenting
			// to the truck makes the driver ride along.
			Enemy("driver", truck.transform.position + new Vector3(0, 1.5f, 0), truck.transform, "");
			// The names "Truck1" and "Truck2" matter: TruckMovement picks bombergenerator's truck1
			// or truck2 flag by that name.
			if (t == 1)
			{
				bombers.Truck1pos = truck.transform;
				// The follow camera starts 10 m beyond Truck1's start of (30,0,100) and 5 m up.
				SmoothFollow follow = Add<SmoothFollow>("truck camera", new Vector3(30, 5, 110));
				follow.gameObject.AddComponent<Camera>();
				follow.target = truck.transform;
			}
			else
			{
				bombers.Truck2pos = truck.transform;
			}
		}

		HeliMovement heli = Add<HeliMovement>("helicopter", new Vector3(60, 30, 90));
		heli.speed = 10;
		heli.pointa = Obj("drop point", new Vector3(10, 30, 60));
		heli.pointb = Obj("helicopter pointb", new Vector3(0, 30, 0));
		// The rotor sits 2 above the helicopter's centre and the tail rotor 6 behind it; both are
		// children, so they move with it.
		Add<flyinghelli>("rotor", new Vector3(60, 32, 90), heli.transform).wing2 = Obj("tail rotor", new Vector3(60, 31, 84), heli.transform);
		TrooperGenerator drop = Add<TrooperGenerator>("TrooperGenerator", new Vector3(60, 28, 90), heli.transform);
		drop.Timestep = 3;
		drop.Trooper = trooper;
		// Outside missions TargetKills is 0, so survival drops are limited by zero here and the
		// survival flag is set too.
		drop.TrooperstoGenerate = levels.TargetKills;
		drop.survival = !levels.Mission;

		yooeffect pulse = Add<yooeffect>("yooeffect");
		pulse.max = 1.2f;
		pulse.min = 0.8f;
	}

	// An enemy: a bloodprojector with its hidden blood, and its hit colliders ("" puts one on itself).
	static GameObject Enemy(string name, Vector3 at, Transform parent, params string[] colliders)
	{
		GameObject enemy = Obj(name, at, parent);
		bloodprojector blood = enemy.AddComponent<bloodprojector>();
		blood.blood = Obj("blood", at, enemy.transform);
		blood.blood.SetActive(false);
		foreach (string c in colliders)
		{
			Sphere(c == "" ? enemy : Obj(c, at + new Vector3(0, c == "Head" ? 1.7f : 1f, 0), enemy.transform), c == "Head" ? 0.2f : 0.45f);
		}
		return enemy;
	}

	static SphereCollider Sphere(GameObject o, float radius)
	{
		SphereCollider c = o.AddComponent<SphereCollider>();
		c.radius = radius;
		return c;
	}

	// Route points on the ground, from x and z pairs, x mirrored by side.
	static GameObject[] Points(string route, float side, params float[] xz)
	{
		// Integer division drops an odd trailing value. Points are named from the route and a
		// letter, such as "bomber route a".
		return Enumerable.Range(0, xz.Length / 2).Select(i => Obj(route + " " + (char)('a' + i), new Vector3(side * xz[2 * i], 0, xz[2 * i + 1]))).ToArray();
	}

	static T Add<T>(string name, Vector3 at = new Vector3(), Transform parent = null, float yaw = 0) where T : Component, new()
	{
		return Obj(name, at, parent, yaw).AddComponent<T>();
	}

	static GameObject Obj(string name, Vector3 at = new Vector3(), Transform parent = null, float yaw = 0)
	{
		GameObject o = new GameObject(name);
		// The parent is set first; position and eulerAngles are world values, so the object ends
		// up at `at` with that yaw whatever its parent.
		o.transform.parent = parent;
		o.transform.position = at;
		o.transform.eulerAngles = new Vector3(0, yaw, 0);
		return o;
	}
}
