/*
 * Builds every level of the game in code and registers one builder per name with Engine in build
 * order, so Application.loadedLevel indexes both Names and the matching builder. Each builder
 * creates game objects, attaches the project's scripts and fills their public fields with objects,
 * prefabs, placeholder textures and clips. Where only a field's name is shared between several
 * script types, the fields are set by reflection. Objects passed to Engine.MakePrefab stay out of
 * the live level and are kept as templates for the scripts that hold them. Some builders serve two
 * levels: Loading serves both Load_Game levels, and Controller and Info each serve both of their
 * menus.
 */
using System;
using UnityEngine;

/// <summary>
/// De levels van het spel, in code opgebouwd uit de klassen van het project, in de volgorde van de
/// build: Application.loadedLevel is de index. Kunst en geluid zijn lege plaatshouders met een naam.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Index i here is level i, and Register pairs it with builders[i]. The two arrays must keep
	/// the same order, and builders must be at least as long as Names.
	/// </summary>
	public static readonly string[] Names = new string[] { "Logo", "Start_Menu", "Load_Game1", "Load_Game2",
		"Controller1_Menu", "Controller2_Menu", "Game_Info1_Menu", "Game_Info2_Menu", "ROD" };

	private static bool m_Registered = false;

	public static void Register()
	{
		// Engine.AddLevel only appends, so without this guard a second Host would add all nine
		// levels again and double Engine's level list.
		if (m_Registered)
			return;
		m_Registered = true;
		Action[] builders = new Action[] { Logo, StartMenu, Loading, Loading, Controller, Controller, Info, Info, Race };
		for (int i = 0; i < Names.Length; i++)
			Engine.AddLevel(Names[i], builders[i]);
	}

	#region helpers
	/// <summary>
	/// The parent is set before the position, so x, y and z are local to the parent when one is
	/// given and world coordinates otherwise.
	/// </summary>
	private static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	private static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	private static Texture2D Tex(string name)
	{
		// Every texture is a 256 by 64 placeholder told apart only by its name, which is what
		// Host's show command prints for it.
		Texture2D texture = new Texture2D();
		texture.name = name;
		texture.width = 256;
		texture.height = 64;
		return texture;
	}

	private static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	private static GameObject Trigger(string name, float x, float z)
	{
		// The trigger stands at ground level (y 0). Host's touch command sends OnTriggerEnter to
		// both objects when either collider is a trigger.
		GameObject go = Obj(name, null, x, 0, z);
		Add<Collider>(go).isTrigger = true;
		return go;
	}

	private static TextMesh Text(string name, GameObject parent, string text = "")
	{
		GameObject go = Obj(name, parent);
		// Each text object gets a Renderer as well as the TextMesh, and Host's reports read the
		// TextMesh.
		Add<Renderer>(go);
		TextMesh mesh = Add<TextMesh>(go);
		mesh.text = text;
		return mesh;
	}

	private static GUITexture Icon(string name, GameObject parent, float width, float height)
	{
		GUITexture icon = Add<GUITexture>(Obj(name, parent));
		// The inset sets only the icon's size, with its corner at 0, 0.
		icon.pixelInset = new Rect(0, 0, width, height);
		return icon;
	}

	private static GameObject MainCamera(GameObject parent = null, float y = 0, float z = 0)
	{
		GameObject go = Obj("Main Camera", parent, 0, y, z);
		Add<Camera>(go);
		return go;
	}

	private static GameObject Prefab(GameObject go)
	{
		// The object and its children are marked as a prefab, so they are left out of Live and
		// never run scripts or show up in reports.
		Engine.MakePrefab(go);
		return go;
	}

	// De vier auto's in de velden van een script, op naam zoals de scene ze zet; null slaat een auto over
	private static void Cars(Component script, GameObject[] cars, params string[] fields)
	{
		// fields must hold at least four entries, in the order player, red, green, black, matching
		// cars. A name the script does not declare as a public field makes GetField return null,
		// and the SetValue call then fails.
		for (int i = 0; i < 4; i++)
			if (fields[i] != null)
				script.GetType().GetField(fields[i]).SetValue(script, cars[i]);
	}

	/// <summary>
	/// Every pad is a trigger with a Beep and a Push clip and the three enemy fields Red_Car,
	/// Green_Car and Black_Car. Only the name of the player's field differs, so it is passed in;
	/// null leaves the player unset.
	/// </summary>
	private static T Pad<T>(string name, float x, float z, GameObject[] cars, string player) where T : MonoBehaviour
	{
		T pad = Add<T>(Trigger(name, x, z));
		typeof(T).GetField("Beep").SetValue(pad, Clip("Beep"));
		typeof(T).GetField("Push").SetValue(pad, Clip("Push"));
		Cars(pad, cars, player, "Red_Car", "Green_Car", "Black_Car");
		return pad;
	}
	#endregion

	#region menus
	public static void Logo()
	{
		MainCamera();
		GameObject scene = Obj("Logo_Scene");
		// The logo scene script gets its skin here. The logo plane at z 10 carries the Logo
		// texture and is handed to FewSecondsLogo.
		Add<Logo_Scene>(scene).GUI_Start_Menu = new GUISkin();
		GameObject logo = Obj("Logo", null, 0, 0, 10);
		Add<Renderer>(logo).material.SetTexture("_MainTex", Tex("Logo"));
		Add<FewSecondsLogo>(scene).Logo = logo;
	}

	public static void StartMenu()
	{
		Scene_Changer menu = Add<Scene_Changer>(Obj("Scene_Changer"));
		menu.GUI_Start_Menu = new GUISkin();
		menu.Beep = Clip("Beep");
		menu.m_Camera = MainCamera();
		GameObject[] planes = new GameObject[8];
		// The planes and texts follow this order, Start, Controller, Info, Exit for track 1 and
		// then for track 2, and are assigned to the matching fields below.
		string[] entries = new string[] { "Start1", "Controller1", "Info1", "Exit1", "Start2", "Controller2", "Info2", "Exit2" };
		for (int i = 0; i < 8; i++)
		{
			planes[i] = Obj("Plane_" + entries[i], null, 0, 0, 10);
			planes[i].transform.localRotation = Quaternion.Euler(0, 135, 0);
			Add<Renderer>(planes[i]).material.SetTexture("_MainTex", Tex(entries[i]));
		}
		menu.m_Plane_Start1 = planes[0];
		menu.m_Plane_Controller1 = planes[1];
		menu.m_Plane_Info1 = planes[2];
		menu.m_Plane_Exit1 = planes[3];
		menu.m_Plane_Start2 = planes[4];
		menu.m_Plane_Controller2 = planes[5];
		menu.m_Plane_Info2 = planes[6];
		menu.m_Plane_Exit2 = planes[7];
		menu.text_Start1 = Text("Text_Start1", null, "Start track 1");
		menu.text_Controller1 = Text("Text_Controller1", null, "Controls track 1");
		menu.text_Info1 = Text("Text_Info1", null, "Info track 1");
		menu.text_Exit1 = Text("Text_Exit1", null, "Quit");
		menu.text_Start2 = Text("Text_Start2", null, "Start track 2");
		menu.text_Controller2 = Text("Text_Controller2", null, "Controls track 2");
		menu.text_Info2 = Text("Text_Info2", null, "Info track 2");
		menu.text_Exit2 = Text("Text_Exit2", null, "Quit ");
		// Of the eight texts, only Text_Start1 is left active.
		foreach (TextMesh text in new TextMesh[] { menu.text_Start2, menu.text_Controller1, menu.text_Controller2, menu.text_Info1, menu.text_Info2, menu.text_Exit1, menu.text_Exit2 })
			text.active = false;
	}

	public static void Loading()
	{
		MainCamera();
		Loading_Scene scene = Add<Loading_Scene>(Obj("Loading_Scene"));
		scene.GUI_Start_Menu = new GUISkin();
		scene.Beep = Clip("Beep");
		scene.m_Plane = Obj("Plane", null, 0, 0, 10);
		Add<Renderer>(scene.m_Plane).material.SetTexture("_MainTex", Tex("Loading"));
		// Only m_Plane shows the Loading texture. The Continue texture is handed to the script
		// alone and is on no renderer here.
		scene.m_Tex_Continue = Tex("Continue");
	}

	public static void Controller()
	{
		MainCamera();
		Controller_Scene scene = Add<Controller_Scene>(Obj("Controller_Scene"));
		scene.GUI_Start_Menu = new GUISkin();
		scene.Beep = Clip("Beep");
	}

	public static void Info()
	{
		// Info, like Controller, gives its script only a camera, a skin and the Beep clip.
		MainCamera();
		Info_Scene scene = Add<Info_Scene>(Obj("Info_Scene"));
		scene.GUI_Start_Menu = new GUISkin();
		scene.Beep = Clip("Beep");
	}
	#endregion

	#region race
	private static Transform Bullet<T>(string name, Transform spark) where T : MonoBehaviour
	{
		GameObject bullet = Obj(name);
		Add<Collider>(bullet);
		Add<Rigidbody>(bullet);
		Add<Renderer>(bullet);
		// The spark prefab goes into the field spelled Sparck, so T must declare a public field of
		// exactly that name or this call fails. The bullet itself becomes a prefab with a
		// collider, a rigidbody and a renderer.
		typeof(T).GetField("Sparck").SetValue(Add<T>(bullet), spark);
		return Prefab(bullet).transform;
	}

	private static Transform Grenade<T>(string name) where T : MonoBehaviour
	{
		// Two prefabs are built: an explosion named after T with a trigger collider and T's
		// script, and a grenade whose Grenade script holds that explosion. Example:
		// Grenade<Explosion_Red>("GrenadeRed") makes an explosion named Explosion_Red and returns
		// GrenadeRed's transform.
		GameObject explosion = Obj(typeof(T).Name);
		Add<Collider>(explosion).isTrigger = true;
		Add<Renderer>(explosion);
		Add<T>(explosion);
		GameObject grenade = Obj(name);
		Add<Collider>(grenade);
		Add<Rigidbody>(grenade);
		Add<Renderer>(grenade);
		Add<Grenade>(grenade).Explosion = Prefab(explosion).transform;
		return Prefab(grenade).transform;
	}

	private static GameObject EnemyCar(string name, string colour, float x, float z, Transform bullet, Transform grenade, Transform wreck)
	{
		GameObject car = Obj(name, null, x, 0, z);
		Add<Collider>(car);
		Add<Rigidbody>(car).mass = 1000;
		Add<Renderer>(car);
		AI_CarStatus status = Add<AI_CarStatus>(car);
		// Spawn points are children at local offsets, all 0.5 up: bullets 2.5 ahead at x -1 and x
		// 1, the grenade 2.5 behind. The player's car uses the same offsets.
		status.bulletSpawn = Obj("BulletSpawn1", car, -1, 0.5f, 2.5f).transform;
		status.bulletSpawn2 = Obj("BulletSpawn2", car, 1, 0.5f, 2.5f).transform;
		status.grenadeSpawn = Obj("GrenadeSpawn", car, 0, 0.5f, -2.5f).transform;
		status.Bullet = bullet;
		status.Grenade = grenade;
		status.CarObject = car;
		status.speed = 3000;
		AI_TakeDamage damage = Add<AI_TakeDamage>(car);
		damage.Explosion = wreck;
		damage.Car = car;
		// colour becomes the name under which the position script knows this car.
		Add<SetPositionCsharp>(car).PlayerName = colour;
		return car;
	}

	public static void Race()
	{
		GameObject sparkObject = Obj("Spark");
		Add<Renderer>(sparkObject);
		// One spark prefab and one wreck prefab are shared by all bullets and by the damage
		// scripts of all four cars.
		Transform spark = Prefab(sparkObject).transform;
		GameObject wreckObject = Obj("WreckExplosion");
		Add<Renderer>(wreckObject);
		Transform wreck = Prefab(wreckObject).transform;

		// De computerauto's eerst: FindObjectOfType(AI_TakeDamage) vindt zo een tegenstander
		GameObject red = EnemyCar("Enemy_Red", "Red", -4, 10, Bullet<BulletRed>("BulletRed", spark), Grenade<Explosion_Red>("GrenadeRed"), wreck);
		GameObject green = EnemyCar("Enemy_Green", "Green", 4, 12, Bullet<BulletGreen>("BulletGreen", spark), Grenade<Explosion_Green>("GrenadeGreen"), wreck);
		GameObject black = EnemyCar("Enemy_Black", "Black", 0, 15, Bullet<BulletBlack>("BulletBlack", spark), Grenade<Explosion_Black>("GrenadeBlack"), wreck);

		// De auto van de speler
		GameObject player = Obj("DodgePlayer");
		// The camera is a child of the player, 3 up and 8 behind, so it moves with the car.
		MainCamera(player, 3, -8);
		Add<Collider>(player);
		Add<Rigidbody>(player).mass = 1000;
		GameObject body = Obj("DodgeCar", player);
		Add<Collider>(body);
		Add<Renderer>(body);
		Add<Collider>(Obj("BottomCollider", player, 0, -0.5f, 0));
		CarStatus status = Add<CarStatus>(player);
		status.bulletSpawn = Obj("BulletSpawn1", player, -1, 0.5f, 2.5f).transform;
		status.bulletSpawn2 = Obj("BulletSpawn2", player, 1, 0.5f, 2.5f).transform;
		status.SpawnRot1 = Obj("SpawnRot1", player, -1, 0.5f, 2.5f).transform;
		status.SpawnRot2 = Obj("SpawnRot2", player, 1, 0.5f, 2.5f).transform;
		status.grenadeSpawn = Obj("GrenadeSpawn", player, 0, 0.5f, -2.5f).transform;
		status.BulletPlayer = Bullet<BulletPlayer>("BulletPlayer", spark);
		status.Grenade = Grenade<Explosion_Player>("GrenadePlayer");
		status.speed = 3000;
		TakeDamage damage = Add<TakeDamage>(player);
		damage.Explosion = wreck;
		damage.Car = player;
		Add<Car>(player);
		Add<SoundController>(player);
		Add<SetPositionCsharp>(player).PlayerName = "You";
		GetWayPointJs wayPoint = Add<GetWayPointJs>(player);
		string[] wheels = new string[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" };
		for (int i = 0; i < 4; i++)
			Add<RotateWheels>(Obj(wheels[i], player, i % 2 == 0 ? -1 : 1, 0, i < 2 ? 1.5f : -1.5f)).IsFront = i < 2;
		GameObject gun = Obj("Gun", player, 0, 1, 0);
		// The gun starts aimed at the red car.
		Add<GunLookAt>(gun).Target = red.transform;
		foreach (string act in new string[] { "AttackAct", "DefenceAct", "HealthAct", "DeathAct", "UnlockAct" })
			Add<Renderer>(Obj(act, player, 0, 1, 0));

		// This order (player, red, green, black) is the order in which Cars and Pad fill fields,
		// and the order of the HUD's Compare array.
		GameObject[] cars = new GameObject[] { player, red, green, black };

		// Het parcours
		GameObject start = Trigger("StartLine", 0, -5);
		// The start line starts inactive, so touches on it are ignored until it is activated. The
		// finish line shares its position.
		start.active = false;
		GameObject finish = Trigger("FinishLine", 0, -5);
		for (int i = 0; i < 4; i++)
			Trigger("Waypoint_" + i, 0, 30 * (i + 1));
		Add<SetWayPoint>(Trigger("Direction_0", 0, 35));
		Add<WrongWaypoint>(Trigger("WrongWay_0", 0, 25));
		GameObject arrows = Obj("WaypointArrows");
		Add<Renderer>(Obj("Arrow_0", arrows, 0, 2, 30));
		GameObject wrongArrows = Obj("WrongWayArrows");
		Add<Renderer>(Obj("WrongArrow_0", wrongArrows, 0, 2, 30));
		Boundaries bounds = Add<Boundaries>(Trigger("OutOfBounds", 20, 30));
		bounds.m_CarObject = player;
		bounds.m_FullCar = player;
		// Waypoint_0 already exists at this point because the waypoints are built above.
		bounds.m_WayPoint = GameObject.Find("Waypoint_0");

		// De knoppen op de weg
		Pad<PushedAttack>("AttackPad", -3, 20, cars, "Player");
		Pad<PushedDefence>("DefencePad", 3, 20, cars, "Player");
		Pad<PushedHealth>("HealthPad", -3, 50, cars, null);
		PushedDeath death = Pad<PushedDeath>("DeathPad", 3, 50, cars, "Player_Car");
		death.Death_Spikes = Obj("DeathSpikes", null, 3, 0, 55);
		death.Death_Spikes.transform.rotation = Quaternion.Euler(0, 156, 0);
		Add<Renderer>(death.Death_Spikes);
		death.Death_Trigger = Trigger("DeathTrigger", 3, 55);
		// The death trigger starts inactive and gets no touch messages until it is activated,
		// while the spikes are present from the start.
		death.Death_Trigger.active = false;
		GameObject gate = Obj("Poort", null, 0, 0, 80);
		Open_Poort opener = Add<Open_Poort>(gate);
		opener.Audio_Poort = Clip("Poort");
		opener.Poort = Obj("PoortDeur", gate);
		Add<Renderer>(opener.Poort);
		PushedUnlock unlock = Pad<PushedUnlock>("UnlockPad", 0, 70, cars, null);
		// The unlock pad holds the gate object itself, whereas the gate's Open_Poort script holds
		// the door child PoortDeur.
		unlock.Poort = gate;

		// De statistieken en het eindscherm
		GameObject stats = Obj("Stats");
		foreach (Type type in new Type[] { typeof(Stat_Damage), typeof(Stat_Health), typeof(Stat_Position) })
			Cars(stats.AddComponent(type), cars, "m_Player", "m_EnemyRed", "m_EnemyGreen", "m_EnemyBlack");
		GameObject finished = Obj("Finished");
		Statistics statistics = Add<Statistics>(finished);
		statistics.m_Points = stats;
		statistics.m_Position = stats;
		statistics.m_Health = stats;
		statistics.m_PosTextMesh1 = Text("Position1", finished);
		statistics.m_PosTextMesh2 = Text("Position2", finished);
		statistics.m_PosTextMesh3 = Text("Position3", finished);
		statistics.m_PosTextMesh4 = Text("Position4", finished);
		statistics.m_PointsTextMesh1 = Text("Points1", finished);
		statistics.m_PointsTextMesh2 = Text("Points2", finished);
		statistics.m_PointsTextMesh3 = Text("Points3", finished);
		statistics.m_PointsTextMesh4 = Text("Points4", finished);
		statistics.m_HealthTextMesh1 = Text("Health1", finished);
		statistics.m_HealthTextMesh2 = Text("Health2", finished);
		statistics.m_HealthTextMesh3 = Text("Health3", finished);
		statistics.m_HealthTextMesh4 = Text("Health4", finished);
		// The finish screen is built and then switched off, so Host reports none of its twelve
		// texts until it is activated.
		finished.SetActiveRecursively(false);

		// De HUD
		GameObject hud = Obj("HUD_All");
		ShowLapPosCsharp lapPos = Add<ShowLapPosCsharp>(Obj("LapPos", hud));
		lapPos.LapPos = Add<TextMesh>(lapPos.gameObject);
		// The HUD's lap count and each car's Max_Laps below are set to the same 2.
		lapPos.TotalLaps = 2;
		lapPos.Compare = new SetPositionCsharp[4];
		for (int i = 0; i < 4; i++)
		{
			// Every car received SetPositionCsharp, the enemies in EnemyCar and the player above,
			// so this lookup always finds one.
			SetPositionCsharp position = cars[i].GetComponent<SetPositionCsharp>();
			position.Max_Laps = 2;
			position.Finished = finished;
			position.HUD_All = hud;
			// Every car starts out heading for Waypoint_0.
			position.nextWay = "Waypoint_0";
			position.Startline = start;
			position.Finnishline = finish;
			position.showPos = lapPos;
			lapPos.Compare[i] = position;
		}
		Position_HUD points = Add<Position_HUD>(Obj("Points", hud));
		points.m_StatsPoints = stats;
		points.m_Text = Add<TextMesh>(points.gameObject);
		Add<ShowButtonTime>(Text("FireTime", hud).gameObject);
		Add<GunFireBar>(Obj("FireBar", hud, 0, -2, 0));
		Add<GearBar>(Obj("GearBar", hud, 0, -3, 0));
		Add<GearSpeed>(Obj("GearSpeed", hud, 0, -4, 0));
		Add<ShowGears>(Text("Gear", hud).gameObject);
		Add<SpeedMeter>(Obj("Needle", hud, 3, -3, 0));
		ShowActivation activation = Add<ShowActivation>(Icon("Activation", hud, 64, 64).gameObject);
		activation.Attack = Tex("Attack");
		activation.Defence = Tex("Defence");
		ShowActivation2 activation2 = Add<ShowActivation2>(Icon("Activation2", hud, 64, 64).gameObject);
		activation2.Health = Tex("Health");
		activation2.Death = Tex("Death");
		foreach (GameObject enemy in new GameObject[] { red, green, black })
			Add<FollowAI>(Icon("Marker_" + enemy.name, hud, 40, 40).gameObject).EnemyCar = enemy.transform;
		WrongDirection wrongWay = Add<WrongDirection>(Icon("WrongWaySign", hud, 200, 50).gameObject);
		wrongWay.PlayerCar = player.transform;
		wrongWay.waypointContainer = arrows;
		wrongWay.wrongwayContainer = wrongArrows;
		// The start size repeats the sign's 200 by 50 pixelInset, and the destination is 240 by
		// 60. The out-of-bounds sign below uses the same numbers.
		wrongWay.startWidth = 200;
		wrongWay.startHeight = 50;
		wrongWay.destinationWidth = 240;
		wrongWay.destinationHeight = 60;
		wrongWay.playerPosScript = wayPoint;
		GUI_OutOfBoundaries outOfBounds = Add<GUI_OutOfBoundaries>(Icon("OutOfBoundsSign", hud, 200, 50).gameObject);
		outOfBounds.startWidth = 200;
		outOfBounds.startHeight = 50;
		outOfBounds.destinationWidth = 240;
		outOfBounds.destinationHeight = 60;
		GameObject aim = Obj("AimText", hud);
		Add<GUIText>(aim);
		Add<NewBehaviourScript>(aim);
		GameObject deathText = Obj("DeathText", hud);
		Add<GUIText>(deathText);
		Add<YourDeath>(deathText);

		// Pauze en wapens
		GameObject menu = Obj("Menu");
		Add<Renderer>(menu);
		Add<Menu>(menu);
		Add<PauseGame>(Obj("PauseGame"));
		// The weapons holder is a child of the player with two empty children, Weapon1 and
		// Weapon2, under its PlayerWeapons script.
		GameObject weapons = Obj("PlayerWeapons", player);
		Obj("Weapon1", weapons);
		Obj("Weapon2", weapons);
		Add<PlayerWeapons>(weapons);
	}
	#endregion
}
