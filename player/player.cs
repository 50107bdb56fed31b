/*
 * Runs the game's scripts as a console program. setup maps scene numbers to names and hands the
 * engine a builder that lays out each scene's objects and wires their fields. Main loads scene 0
 * and runs one frame, then reads one command a line from standard input. A command sends a
 * message, switches an object, sets a UI value, presses a key, reports a trigger contact, advances
 * frames or prints state. The prefabs are built once and kept in static fields across loads, while
 * parent and spawn are rebuilt by every scene that holds a car.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds each scene's objects with blank art, wired as the Inspector would, runs
/// frames, and passes on the clicks, keys and trigger contacts typed one a line.
/// </summary>
public static class player {

	static GameObject[] cars;
	static GameObject tyres;
	static GameObject parent;
	static GameObject spawn;

	public static void setup () {
		// Slots 3 to 10 and slot 20 stay null. The slot number is what Application.LoadLevel
		// takes, and build picks the layout by that number, not by the name.
		Engine.BuildList = new string[25];
		Engine.BuildList[0] = "garage";
		Engine.BuildList[1] = "level";
		Engine.BuildList[2] = "level2";
		// Chapters 11 to 24 all get the race layout; for example, LoadLevel(11) sets the scene
		// name to chapter11 and build(11) falls through to race.
		for (int i = 11; i < 25; i++) {
			if (i != 20) {
				Engine.BuildList[i] = "chapter" + i;
			}
		}
		Engine.Builder = build;
	}

	static void Main () {
		// With the invariant culture, float.Parse and printed floats use a dot as the decimal
		// separator on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		setup();
		Application.LoadLevel(0);
		// This one frame right after the load runs every Start, so the first typed command meets a
		// started scene.
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				run(line);
			} catch (Exception e) {
				// Messages reach scripts through reflection, which wraps a script's exception in
				// another, so the inner one carries the script's own message. A failing command is
				// reported and the loop goes on.
				Console.WriteLine((e.InnerException ?? e).Message);
			}
		}
	}

	// One typed command.
	public static void run (string line) {
		// Runs of spaces count as one separator, and a blank line does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) {
			return;
		}
		GameObject g = null;
		// For every command with a second word except frames and key, that word names the object
		// to act on.
		if (w.Length > 1 && w[0] != "frames" && w[0] != "key") {
			// show and open search every object, inactive ones too, because GameObject.Find sees
			// only objects active in the hierarchy and an object to open is usually inactive.
			// Every other command reaches active objects only.
			g = w[0] == "show" || w[0] == "open" ? Engine.All().Find(o => o.name == w[1]) : GameObject.Find(w[1]);
			if (g == null) {
				Console.WriteLine("no object " + w[1]);
				return;
			}
		}
		switch (w[0]) {
		case "click":
			// The fourth word, when present, is parsed as an int and passed as the message's one
			// argument; for example, "click ui next" sends next with no argument.
			g.SendMessage(w[2], w.Length > 3 ? (object)int.Parse(w[3]) : null);
			break;
		case "open":
		case "close":
			g.SetActive(w[0] == "open");
			break;
		case "set":
			if (g.GetComponent<Toggle>() != null) {
				// A Toggle takes precedence over a Slider on the same object. Only the exact word
				// on switches the toggle on, and any other word switches it off.
				g.GetComponent<Toggle>().isOn = w[2] == "on";
			} else {
				g.GetComponent<Slider>().value = float.Parse(w[2], CultureInfo.InvariantCulture);
			}
			break;
		case "key":
			// The letter is upper-cased to match KeyCode, and the key counts as pressed only until
			// the end of the next frame, so a key command is usually followed by "frames 1".
			Engine.Press(Enum.Parse<KeyCode>(w[1].ToUpper()));
			break;
		case "enter":
			// A contact reaches a collider only while it is switched on and a trigger.
			Collider c = g.GetComponent<Collider>();
			// An object with no collider still gets the message.
			if (c != null && !(c.enabled && c.isTrigger)) {
				Console.WriteLine(w[1] + " is not a trigger now");
			} else {
				// The second named object is looked up among active objects only, and its collider
				// is passed as the one entering.
				g.SendMessage("OnTriggerEnter", GameObject.Find(w[2]).GetComponent<Collider>());
			}
			break;
		case "frames":
			// A count of zero or less runs no frame.
			for (int i = int.Parse(w[1]); i > 0; i--) {
				Engine.Frame();
			}
			break;
		case "show":
			show(g);
			break;
		case "prefs":
			foreach (var p in PlayerPrefs.Saved) {
				Console.WriteLine(p.Key + " = " + p.Value);
			}
			break;
		case "world":
			Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume
				+ ", useAutomaticGear " + RCC_Settings.Instance.useAutomaticGear + ", autoReverse " + RCC_Settings.Instance.autoReverse);
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	static void show (GameObject g) {
		Console.WriteLine(g.name + " active " + g.activeSelf + ", tag " + g.tag + ", layer " + g.layer + ", children "
			+ text(Enumerable.Range(0, g.transform.childCount).Select(i => g.transform.GetChild(i)).ToArray()));
		// Lists every public field and property of each component, except those declared by Object
		// and Component themselves, such as name, gameObject and transform.
		foreach (Component c in g.GetComponents<Component>()) {
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public)) {
				if (m.DeclaringType == typeof(UnityEngine.Object) || m.DeclaringType == typeof(Component)) {
					continue;
				}
				if (m is FieldInfo f) {
					Console.WriteLine(c.GetType().Name + "." + m.Name + " = " + text(f.GetValue(c)));
				} else if (m is PropertyInfo p) {
					Console.WriteLine(c.GetType().Name + "." + m.Name + " = " + text(p.GetValue(c)));
				}
			}
		}
	}

	/// <summary>
	/// Arrays print element by element and recurse into nested arrays; most engine objects print
	/// their name through Object.ToString. For example, an array holding objects a and b prints as
	/// [a, b].
	/// </summary>
	static string text (object v) {
		if (v is Array a) {
			return "[" + string.Join(", ", a.Cast<object>().Select(text)) + "]";
		}
		return v == null ? "null" : v.ToString();
	}

	static void build (int scene) {
		// Scenes 1 and 2 are level selects, and every higher number builds a race, whatever its
		// name.
		if (scene == 0) {
			garage();
		} else if (scene < 3) {
			levels(scene);
		} else {
			race();
		}
	}

	static GameObject make (string name, GameObject parent = null) {
		GameObject g = new GameObject(name);
		// Setting transform.parent moves the new object out of the scene's roots and into the
		// parent's children.
		if (parent != null) {
			g.transform.parent = parent.transform;
		}
		return g;
	}

	static GameObject with<T> (string name, GameObject parent = null) where T : Component, new() {
		GameObject g = make(name, parent);
		g.AddComponent<T>();
		return g;
	}

	// The prefabs, built once as Unity's assets are: tyres, spoilers and the seven cars.
	static void assets () {
		// cars doubles as the built-once flag. The prefabs stay outside the roots, so a scene load
		// never destroys them and the same prefabs serve every later scene.
		if (cars != null) {
			return;
		}
		tyres = Engine.Prefab("tyres");
		tires t = tyres.AddComponent<tires>();
		t.tire = new GameObject[3];
		for (int i = 0; i < t.tire.Length; i++) {
			t.tire[i] = Engine.Prefab("tire" + i);
			// Each tyre prefab owns its own Material.
			t.tire[i].AddComponent<tire_color>().color_of_tire = new Material();
		}
		// Thirty slots, of which only 0 to 18 get a prefab; the rest stay null.
		GameObject[] spoilers = new GameObject[30];
		for (int i = 0; i < 19; i++) {
			spoilers[i] = Engine.Prefab("spoiler" + i);
		}
		// One smoke Material is shared by every wheel of every car, and Instantiate keeps that
		// reference, so one colour change reaches all of them.
		Material smoke = new Material();
		string[] names = { "1-m3", "2-m3", "3-m3", "5-m4", "6-m5", "7-m5", "16-z4" };
		cars = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			// Children made under a prefab leave the roots when they are parented, so no part of a
			// car enters the scene until car_ins instantiates it.
			GameObject car = cars[i] = Engine.Prefab(names[i]);
			car.layer = 8;
			car.AddComponent<RCC_CarControllerV3>();
			car.AddComponent<VehicleController2017>();
			car.AddComponent<Rigidbody>();
			car.AddComponent<BoxCollider>();
			// Instantiate remaps only game objects and components, so every clone of the same car
			// shares its prefab's paint Material.
			car.AddComponent<change_material>().car_material = new Material();
			apoilers a = car.AddComponent<apoilers>();
			a.spoilers = spoilers;
			a.spoiler_point = make("spoiler_point", car).transform;
			a.spoiler_parent = make("spoilers", car);
			car.AddComponent<in_garage>();
			car.AddComponent<disable_lights>().lights = new[] { make("lights", car) };
			// Each wheel's smoke object becomes its child 0, so any child added later, such as the
			// tyre the tests read, sits at index 1 or beyond.
			foreach (string wheel in new[] { "fr", "fl", "bl", "br" }) {
				GameObject w = make(wheel, car);
				w.AddComponent<tire_ins>().tires = tyres;
				with<smoke_color>(wheel + "col", w).GetComponent<smoke_color>().smoke = smoke;
			}
		}
	}

	// The car spawner and the car's parent, which a garage and a race share.
	static void car_scene () {
		// The prefabs are built first because car_ins is handed the cars array as soon as it is
		// made.
		assets();
		parent = make("parent");
		// prefs is made before spawn, so it comes first in root order and the engine sends it each
		// message, Start included, before spawn gets it.
		make("prefs").AddComponent<playerprefs>().parent = parent;
		spawn = make("spawn");
		car_ins c = spawn.AddComponent<car_ins>();
		c.cars = cars;
		c.parent = parent;
	}

	/// <summary>
	/// The gearbox is built the same way in the garage and the race, so commands naming
	/// auto_toggle, auto or manual work in both scenes.
	/// </summary>
	static void gearbox () {
		GameObject box = make("gearbox");
		gear g = box.AddComponent<gear>();
		g.toogle = with<Toggle>("auto_toggle", box);
		g.auto_gear = make("auto", box);
		g.man_gear = make("manual", box);
	}

	static void garage () {
		car_scene();
		gui_carcolor gui = make("ui").AddComponent<gui_carcolor>();
		// Both fields get the car's parent object, not a car, because car_ins replaces the car
		// under it on every change.
		gui.car = parent;
		gui.parent = parent;
		gui.ins_poi = spawn;
		gui.tires = tyres;
		make("smoke").AddComponent<smoke_color1>().parent = parent;
		GameObject gears = make("gears");
		gear_coun_cutter cutter = gears.AddComponent<gear_coun_cutter>();
		cutter.parent = parent;
		cutter.slider = with<Slider>("gear_slider", gears);
		cutter.gear_text = with<Text>("gear_text", gears);
		cutter.cutter = with<Toggle>("cutter", gears);
		gearbox();
		GameObject music = with<AudioSource>("music");
		music.AddComponent<dont_destroy>();
		GameObject camera = with<AudioSource>("camera");
		GameObject sound = make("sound");
		load_volume lv = sound.AddComponent<load_volume>();
		lv.source = music;
		lv.listener = camera;
		lv.m_on = new Sprite { name = "m_on" };
		lv.m_off = new Sprite { name = "m_off" };
		lv.s_on = new Sprite { name = "s_on" };
		lv.s_off = new Sprite { name = "s_off" };
		lv.music = with<Image>("music_icon", sound);
		lv.sound = with<Image>("sound_icon", sound);
		GameObject settings = make("settings");
		volume v = settings.AddComponent<volume>();
		v.master = with<Toggle>("master", settings);
		v.music = with<Slider>("music_slider", settings);
		v.sfx = with<Slider>("sfx_slider", settings);
		v.camera = camera;
		v.sources = new[] { with<AudioSource>("sfx1", settings).GetComponent<AudioSource>(), with<AudioSource>("sfx2", settings).GetComponent<AudioSource>() };
		make("loader").AddComponent<load_level>();
		GameObject menu = make("main_menu");
		GameObject tuning = make("tuning");
		tuning.AddComponent<disable_mainmenu>().mainmenu = menu;
		// The object is switched off while the scene is loading, so its scripts get no Awake or
		// OnEnable until it is opened.
		tuning.SetActive(false);
		NewBehaviourScript hider = make("hider").AddComponent<NewBehaviourScript>();
		hider.a1 = settings;
		hider.a2 = tuning;
		make("ads").AddComponent<AdManager>();
		GameObject ornament = make("ornament");
		hinge_joint joint = ornament.AddComponent<hinge_joint>();
		ornament.AddComponent<CharacterJoint>();
		joint.parent = parent;
		// The anchor and the two mesh objects are roots of their own, not children of ornament.
		joint.oldtransform = make("anchor");
		joint.cube = with<MeshRenderer>("cube");
		joint.sphere = with<MeshRenderer>("sphere");
		make("empty").AddComponent<empty>();
	}

	// A level select: 9 chapters from 11 in scene 1, 4 from 21 in scene 2.
	static void levels (int scene) {
		int first = scene == 1 ? 11 : 21;
		// Scene 1 gets buttons c11 to c19 and scene 2 gets c21 to c24. Each button has a label
		// numbered from 1 and a lock child.
		GameObject[] buttons = new GameObject[scene == 1 ? 9 : 4];
		GameObject holder = make("levels");
		for (int i = 0; i < buttons.Length; i++) {
			buttons[i] = with<Button>("c" + (first + i), holder);
			with<Text>("label", buttons[i]).GetComponent<Text>().text = (i + 1).ToString();
			make("lock", buttons[i]);
		}
		if (scene == 1) {
			holder.AddComponent<level>().levels = buttons;
		} else {
			holder.AddComponent<level2>().levels = buttons;
		}
		level_close_all close = make("close_all").AddComponent<level_close_all>();
		close.levels = buttons;
		close.mission_text = with<Text>("mission");
		// The mission text starts hidden, so only the open or show commands can reach it until a
		// script shows it.
		close.mission_text.SetActive(false);
		make("loader").AddComponent<load_level>();
		make("menu").AddComponent<main_emnu>();
	}

	static void race () {
		car_scene();
		GameObject canvas = make("canvas");
		// Three minutes, which timer counts as 180 seconds of scaled time.
		canvas.AddComponent<timer>().min = 3;
		canvas.AddComponent<DriftManager>();
		GameObject ok = make("ok_or_cont");
		GameObject restart = make("restart_or_cont");
		lap l = make("lap").AddComponent<lap>();
		l.canvas = canvas;
		l.driftscoretext = with<Text>("drift_score");
		l.driftscoretext.GetComponent<Text>().text = "0";
		l.scoretext = with<Text>("score", ok);
		l.coin = with<Text>("coin", ok);
		l.scoretext2 = with<Text>("score2", restart);
		l.coin2 = with<Text>("coin2", restart);
		l.ok_or_cont = ok;
		l.restart_or_cont = restart;
		ok.SetActive(false);
		restart.SetActive(false);
		// Checkpoints 0 to 7, then the one-way wall, index 8.
		l.dontgoback = with<BoxCollider>("wall");
		for (int i = 0; i <= 8; i++) {
			// When i is 8, the loop reuses the wall instead of making cp8. The wall gets lab_cube
			// index 8 but is not a trigger and is not stored in cubes, so "enter wall" reports
			// that it is not a trigger until something sets isTrigger.
			GameObject cube = i < 8 ? with<BoxCollider>("cp" + i) : l.dontgoback;
			lab_cube c = cube.AddComponent<lab_cube>();
			c.index = i;
			c.lap = l.gameObject;
			c.wall = l.dontgoback;
			if (i < 8) {
				cube.GetComponent<BoxCollider>().isTrigger = true;
				// cubes is filled by index, so lap must already hold an array with at least eight
				// slots.
				l.cubes[i] = cube;
			}
		}
		string[] tags = { "easy", "normal", "hard" };
		GameObject[] texts = new GameObject[tags.Length];
		for (int i = 0; i < tags.Length; i++) {
			texts[i] = with<Text>(tags[i] + "_text");
			texts[i].AddComponent<fade>();
			texts[i].SetActive(false);
		}
		// Each pickup's tag equals its name, and every pickup gets all three texts in the order
		// easy, normal, hard.
		foreach (string tag in tags) {
			GameObject pick = with<BoxCollider>(tag);
			pick.tag = tag;
			pick.GetComponent<BoxCollider>().isTrigger = true;
			extra_point e = pick.AddComponent<extra_point>();
			e.easy = texts[0];
			e.normal = texts[1];
			e.hard = texts[2];
		}
		GameObject sea = with<BoxCollider>("sea");
		sea.GetComponent<BoxCollider>().isTrigger = true;
		// The sea trigger's script is handed the same spawner that places the car.
		sea.AddComponent<fall_sea>().ins_point = spawn;
		gearbox();
		make("shifter").AddComponent<manual_gear>().parent = parent;
		make("drive").AddComponent<gasnadbrake>();
		gasbutton_active touch = make("touch").AddComponent<gasbutton_active>();
		touch.gas = make("gas");
		touch.brake = make("brake");
		make("menu").AddComponent<main_emnu>();
	}
}
