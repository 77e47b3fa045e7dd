// The host's part of Unity: builds the scenes the scripts load, as the Unity scenes hold them, and
// plays typed commands (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>Names the scene builders and builds the startup scene.</summary>
	public static void Start()
	{
		// Engine.Load runs each entry after dropping the last scene's objects that
		// DontDestroyOnLoad did not keep. Every object a builder makes joins Engine.Objects
		// through the GameObject constructor, and each AddComponent runs the script's Awake at
		// once.
		Engine.Scenes["startup"] = () =>
		{
			var configs = new GameObject("GameConfigs");
			configs.AddComponent<GameConfigs>();
			configs.AddComponent<UnityAdsExample>();
			configs.AddComponent<AndroidInApps>();
		};
		Engine.Scenes["Loading"] = () => Add<Loading>("Loading");
		Engine.Scenes["Menu1"] = () =>
		{
			Add<MenuAnims>("MenuAnims");
			// Numbered("Level", 1) gives Level1 to Level15, so 21 public fields are wired here.
			// Each name must be a public field of NewMenuButtonActions; otherwise GetField gives
			// null and SetValue throws.
			var menu = Add<NewMenuButtonActions>("NewMenuButtonActions", Numbered("Level", 1).Concat(new[] {
				"RightPopup", "LvlSelArrows", "Levels", "SettingsCanvasObj", "MoreCanvasObj", "StoreCanvasObj" }).ToArray());
			// Set by hand because the field name differs from the object name QuitPage, which
			// Add's name-for-name wiring needs; the popup starts hidden.
			menu.QuitPopup = new GameObject("QuitPage");
			menu.QuitPopup.SetActive(false);
			Label("MusicText", "Music On");
			Add<ButtonActions>("ButtonActions");
			Add<NumbersBgAnim>("NumbersBgAnim", "NumbersBg", "TextPatch", "Point", "icon1", "icon2");
		};
		Engine.Scenes["LevelSelection"] = () =>
		{
			// Numbered("Lock", 2) gives Lock2 to Lock15: 14 locks, with none for level 1.
			Add<CheckLevelLocks>("CheckLevelLocks", Numbered("Lock", 2).Concat(new[] { "QuitPage", "Levels" }).ToArray());
			Add<ButtonActions>("ButtonActions");
		};
		Engine.Scenes["Options"] = () =>
		{
			Add<ButtonActions>("ButtonActions");
			Label("MusicText", "Music On");
		};
		Engine.Scenes["Store"] = () =>
		{
			Add<StoreAnim>("StoreAnim", "NoAdsBtn", "HomeBtn", "QuitPage");
			Add<ButtonActions>("ButtonActions");
		};
		Engine.Scenes["MainLevel"] = BuildMainLevel;
		Engine.Scenes["Complete"] = () =>
		{
			Add<LevelComplete>("LevelComplete", "QuitPage");
			Add<ButtonActions>("ButtonActions");
		};
		Engine.Scenes["Fail"] = () =>
		{
			Add<LevelFail>("LevelFail", "QuitPage");
			Add<ButtonActions>("ButtonActions");
		};
		// Builds the startup scene at once, inside Start, whereas a load asked for through
		// SceneManager.LoadScene waits for the end of a frame.
		Engine.Load("startup");
	}

	static void BuildMainLevel()
	{
		// Tagged so that GameObject.FindWithTag("Player") and tag checks on collisions find it.
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>().isGrounded = true;
		player.AddComponent<HeliTiltControl>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<OptimusVehicleControlsSwitch>();
		Label("DoneTarget", "0");
		new GameObject("MeshFireCarHit");
		// Both start inactive, so GameObject.Find and Step pass them by; scripts copy them with
		// Instantiate, and those copies are active.
		var blast = Prefab("BlastVehicle");
		var robot = Prefab("EnemyRobot");
		// Cars 1 to 15 stand 40 apart in x (40 up to 600) at z 60. Each has an end point 60
		// further on at z 120 and a speed of 10, and all share the one BlastVehicle object.
		for (int i = 1; i <= 15; i++)
		{
			var car = new GameObject("Car" + i);
			car.transform.position = new Vector3(40 * i, 0, 60);
			car.AddComponent<BulletHit>().BlastVehicle = blast;
			car.AddComponent<bl_MiniMapItem>();
			var driving = car.AddComponent<CarDriving>();
			driving.mt_endPoint = new GameObject("Car" + i + "End").transform;
			driving.mt_endPoint.position = new Vector3(40 * i, 0, 120);
			driving.mf_carSpeed = 10;
		}
		var vehicle = new GameObject("AIVehicle");
		vehicle.transform.position = new Vector3(0, 0, 150);
		vehicle.AddComponent<AIRobotController>().EnemyRobot = robot;
		vehicle.AddComponent<bl_MiniMapItem>();
		Add<EnemyBulletHitPlayer>("EnemyBullet").transform.position = new Vector3(0, 0, 30);
		Add<MissileCollision>("Missile").transform.position = new Vector3(10, 0, 20);
		var healthBar = Add<CheckSliderValue>("HealthBar");
		// The slider is on the HealthBar object itself, so "show HealthBar" prints its value.
		healthBar.PlayerHealthSlider = healthBar.gameObject.AddComponent<Slider>();
		var miniMap = Add<MiniMapRotationScript>("MiniMap");
		miniMap.MiniMap = miniMap.gameObject;
		new GameObject("Ground");
		Add<ButtonActions>("ButtonActions");
	}

	/// <summary>An object holding the script, each named public field wired to a new object of that name.</summary>
	static T Add<T>(string name, params string[] fields) where T : Component, new()
	{
		// Awake runs inside AddComponent, before the loop below wires the fields, so Awake sees
		// them as null; Start, on the first frame, sees them set.
		var script = new GameObject(name).AddComponent<T>();
		foreach (var field in fields)
			typeof(T).GetField(field).SetValue(script, new GameObject(field));
		return script;
	}

	/// <summary>
	/// Gives prefix+first up to prefix+15: for first 2, Range(2, 14) yields 2 to 15.
	/// </summary>
	static string[] Numbered(string prefix, int first) => Enumerable.Range(first, 16 - first).Select(i => prefix + i).ToArray();

	static void Label(string name, string text) => new GameObject(name).AddComponent<Text>().text = text;

	static GameObject Prefab(string name)
	{
		var prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab;
	}

	/// <summary>Plays one typed command.</summary>
	public static void Do(string line)
	{
		// Runs of spaces are dropped, so a blank line gives no words and reaches the null case,
		// which does nothing.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "wait":
					// Engine.Run steps Round(seconds × 60) frames: "wait 0.5" is 30 frames.
					Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
					break;
				case "click":
					// A click reads Type.Method; a missing dot makes names[1] throw
					// IndexOutOfRangeException, which the catch reports as "can't read".
					var names = words[1].Split('.');
					// Takes the first active object holding a component whose type name matches.
					// GetMethod without flags finds only public methods, so a non-public handler
					// counts as nothing to click.
					var owner = Engine.Objects.FirstOrDefault(o => o.activeSelf && o.GetComponent(names[0]) != null);
					if (owner?.GetComponent(names[0]).GetType().GetMethod(names[1]) == null)
						Say("nothing to click: " + words[1]);
					else
						owner.SendMessage(names[1]);
					break;
				case "key":
					Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
					break;
				case "axis":
					Engine.Axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture);
					break;
				case "button":
					if (words.Length > 2 && words[2] == "0")
						Engine.Buttons.Remove(words[1]);
					else
						Engine.Buttons.Add(words[1]);
					break;
				case "hit":
					var target = GameObject.Find(words[1]);
					if (target == null)
						Say("no active object named " + words[1]);
					else
						target.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(words[2]) ?? new GameObject(words[2] + "Shot") { tag = words[2] }));
					break;
				case "show":
					// Searches every object, active or not, unlike GameObject.Find.
					var shown = Engine.Objects.FirstOrDefault(o => o.name == words[1]);
					if (shown == null)
						Say("no object named " + words[1]);
					else
						Say(shown.name + (shown.activeSelf ? " active at " : " inactive at ") + shown.transform.position
							+ (shown.GetComponent<Text>() != null ? " text \"" + shown.GetComponent<Text>().text + "\"" : "")
							+ (shown.GetComponent<Slider>() != null ? " value " + shown.GetComponent<Slider>().value : ""));
					break;
				case "pref":
					// GetInt gives 0 for a missing key, so HasKey is what tells a stored 0 from
					// "(not set)".
					Say(words[1] + " = " + (PlayerPrefs.HasKey(words[1]) ? PlayerPrefs.GetInt(words[1]).ToString() : "(not set)"));
					break;
				default:
					Say("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Say("can't read: " + line);
		}
	}

	static void Say(string text) => Console.WriteLine(text);
}
