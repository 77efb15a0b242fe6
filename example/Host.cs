// The stand-in player: does the Unity engine's host part for the scripts in src/. It builds each
// scene in code with the real scripts, setting their fields as the editor would, runs frames and
// takes typed commands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

	/// <summary>
	/// Name of the scene last loaded; set only when Load accepts the name, so an unknown level
	/// leaves both the name and the scene as they were.
	/// </summary>
	public static string scene;
	/// <summary>
	/// Scripts and objects that commands drive directly. Load clears all five and sets only those
	/// its scene builds, so a command whose target is null falls to the default case.
	/// </summary>
	static selectShip select;
	static startGame starter;
	static MouseScript mouse;
	static GameObject player;
	static GameObject door;

	static void Main(){
		Load("menu");
		Print();
		string line;
		while((line = Console.ReadLine()) != null){
			Command(line);
			Print();
		}
	}

	// Runs a frame, then loads the level a script asked for and runs its first frame.
	public static void Frame(){
		Engine.Frame();
		string level = Application.level;
		// Cleared before loading so that a level asked for in the new scene's first frame is seen
		// by the recursive call; a chain of such requests loads each scene in turn.
		Application.level = null;
		if(level == null) return;
		if(Load(level)) Frame();
		else Console.WriteLine("there is no scene " + level);
	}

	public static bool Load(string name){
		if(Array.IndexOf(new string[]{ "menu", "inGame", "space", "earth" }, name) < 0) return false;
		// An unknown name returns above, so the old scene survives; from here on every root object
		// is dropped.
		Engine.Clear();
		scene = name;
		select = null;
		starter = null;
		mouse = null;
		player = null;
		door = null;
		if(name == "menu"){
			// The stub's AddComponent runs Awake at once, before the fields below are set, so
			// scripts see these fields only from Start, which runs in the first frame.
			mainMenu menu = New("Menu").AddComponent<mainMenu>();
			menu.skin = new GUISkin();
			menu.AsteroidObject = New("Asteroid");
			menu.AsteroidObject.AddComponent<Rotate>();
		}
		if(name == "inGame"){
			LoadSettings settings = New("Settings").AddComponent<LoadSettings>();
			GameObject view = New("View"), topView = New("TopView"), sideView = New("SideView"), frontView = New("FrontView");
			topView.transform.rotation = Quaternion.Euler(90, 0, 0);
			sideView.transform.rotation = Quaternion.Euler(0, 90, 0);
			frontView.transform.rotation = Quaternion.Euler(0, 180, 0);
			LoadObject ships = New("Ships").AddComponent<LoadObject>();
			ships.Prefab_name = new string[]{ "Constitution", "Shuttle", "Cruiser" };
			ships.DestinationView = view;
			ships.DestinationTopView = topView;
			ships.DestinationSideView = sideView;
			ships.DestinationFrontView = frontView;
			Text titel = New("Titel").AddComponent<Text>(), desc = New("Desc").AddComponent<Text>();
			GameObject selection = New("Select");
			select = selection.AddComponent<selectShip>();
			select.loadscript = ships;
			select.loadSettingsScript = settings;
			select.TextFieldTitel = titel;
			select.TextFieldDesc = desc;
			starter = selection.AddComponent<startGame>();
			mouse = selection.AddComponent<MouseScript>();
			// These names are what Print and the tests read back from Cursor.texture.
			mouse.CursorHand = new Texture2D[]{ new Texture2D{ name = "arrow" }, new Texture2D{ name = "hand" } };
		}
		if(name == "space") New("SceneManager").AddComponent<sceneManagerSpace>();
		if(name == "earth") New("SceneManager").AddComponent<sceneManagerEarth>();
		if(name == "space" || name == "earth"){
			player = New("Player");
			player.AddComponent<getShip>();
			player.AddComponent<PlayerControl>();
		}
		if(name == "earth"){
			player.AddComponent<colliderScript>();
			door = New("Door");
			DoorScript doorScript = door.AddComponent<DoorScript>();
			doorScript.DoorLeft = New("DoorLeft");
			// New makes each object a root; setting the parent moves it out of the roots and under
			// Door and keeps its world position.
			doorScript.DoorLeft.transform.parent = door.transform;
			doorScript.DoorRight = New("DoorRight");
			doorScript.DoorRight.transform.parent = door.transform;
		}
		return true;
	}

	static GameObject New(string name){
		GameObject created = new GameObject();
		created.name = name;
		return created;
	}

	// Takes one command and runs a frame after it; says so when the scene can't take it.
	public static void Command(string line){
		string[] words = line.Split(' ');
		switch(words[0]){
		case "click":
			Engine.pointer = new Vector2(Number(words[1]), Number(words[2]));
			// The press lasts for one frame and is off for the frame at the end, so a GUI slider
			// reads the pointer in the first frame and a button, which fires on release, in the
			// second.
			Engine.pressed = true;
			Frame();
			Engine.pressed = false;
			break;
		case "next": if(select == null) goto default; select.nextShip(1); break;
		case "prev": if(select == null) goto default; select.prevShip(1); break;
		case "start": if(starter == null) goto default; starter.start(); break;
		case "hover": if(mouse == null) goto default; mouse.mouseEnter(1); break;
		case "leave": if(mouse == null) goto default; mouse.mouseOut(0); break;
		case "axis":
			// The axis name is every word between the command and the last word, so "axis Mouse X
			// 1" sets "Mouse X" to 1; the value stays for later frames and scenes until it is set
			// again.
			Input.axes[string.Join(" ", words, 1, words.Length - 2)] = Number(words[words.Length - 1]);
			break;
		case "collide":
			if(door == null) goto default;
			Collision collision = new Collision();
			collision.transform = door.transform;
			player.SendMessage("OnCollisionEnter", collision);
			break;
		case "frames":
			// Counts from 1 because the frame after the switch adds one more: "frames 3" runs
			// three frames, and 0 or 1 runs one.
			for(int i = 1; i < int.Parse(words[1]); i++) Frame();
			break;
		default:
			Console.WriteLine("the scene " + scene + " can't take: " + line);
			return;
		}
		Frame();
	}

	/// <summary>
	/// Invariant culture, so a dot is the decimal point whatever the machine's locale.
	/// </summary>
	static float Number(string text){ return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Print(){
		Console.WriteLine("scene " + scene);
		foreach(GameObject root in Engine.roots) Print(root.transform, "  ");
		Console.WriteLine("cursor " + (Cursor.texture == null ? "default" : Cursor.texture.name));
	}

	static void Print(Transform transform, string indent){
		Text text = transform.gameObject.GetComponent<Text>();
		// Newlines in a text are escaped so that each object stays on one line; children are
		// indented two more spaces per level.
		Console.WriteLine(indent + transform.name + " position " + transform.position + " rotation " + transform.rotation.eulerAngles
			+ " scale " + transform.localScale + (text == null ? "" : " text \"" + text.text.Replace("\n", "\\n") + "\""));
		foreach(Transform child in transform.children) Print(child, indent + "  ");
	}
}
