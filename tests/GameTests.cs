/*
 * Runs the scripts on the stub engine under xUnit. GameTests runs LoadSettings on a bare object
 * for one frame and compares the GameVars it fills with expected names and ship rows. JobTests
 * loads the host's scenes, sends its typed commands and asserts on named objects, scene names,
 * GameVars, the cursor and the console. GameVars, Input.axes, Cursor.texture and the prefabs
 * cached by Resources.Load are statics that outlive each test, so some tests reset them first.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	[Fact]
	public void SettingsFileFillsGameVars(){
		// Fresh values of the asserted sizes, so the comparison sees only what LoadSettings sets
		// in this run.
		GameVars.config_Object_Path = GameVars.config_Material_Path = null;
		GameVars.settingArray = new string[2];
		GameVars.player_profile = new string[3,2];
		GameVars.ship_profile = new string[3,5];
		Engine.Clear();
		new GameObject().AddComponent<LoadSettings>();
		// Awake ran inside AddComponent; this one frame runs Start, Update and OnGUI, which is
		// enough for the data to be in place.
		Engine.Frame();

		Assert.Equal("Objects", GameVars.config_Object_Path);
		Assert.Equal("Material", GameVars.config_Material_Path);
		Assert.Equal(new string[,]{ {"Anna", "Captain"}, {"Ben", "Commander"}, {"Cara", "Pilot"} }, GameVars.player_profile);
		Assert.Equal(new string[,]{
			{"Constitution", "Space", "Aurora", "289m", "9"},
			{"Shuttle", "Earth", "Komet", "12m", "4"},
			{"Cruiser", "Space", "Nordstern", "420m", "7"} }, GameVars.ship_profile);
	}
}

// Each job through the stand-in player's own scenes and commands.
public class JobTests {

	static Transform Find(string name){ return GameObject.Find(name).transform; }

	/// <summary>
	/// Load builds inGame without running a frame, so Host.Frame runs the scripts' Start first.
	/// Then id next steps pick the ship, and the frame after start loads the level it asks for.
	/// </summary>
	static void StartShip(int id){
		Host.Load("inGame");
		Host.Frame();
		for(int i = 0; i < id; i++) Host.Command("next");
		Host.Command("start");
	}

	[Fact]
	public void MainMenuSliderScalesAsteroidAndPlayOpensSelection(){
		Host.Load("menu");
		// The expected scale follows the stub slider's linear map: 52 of 105 pixels across a range
		// from 0.02 to 0.2. The second click hits a button on its release frame.
		Host.Command("click 524 135");
		Assert.Equal(0.02f + 52f / 105f * 0.18f, Find("Asteroid").localScale.x, 4);
		Host.Command("click 500 600");
		Assert.Equal("inGame", Host.scene);
	}

	[Fact]
	public void AsteroidTurnsEachFrame(){
		Host.Load("menu");
		Host.Frame();
		float first = Find("Asteroid").forward.x;
		Host.Frame();
		Assert.True(first < 0 && Find("Asteroid").forward.x < first);
	}

	[Fact]
	public void SelectionBrowsesThreeShips(){
		Host.Load("inGame");
		Host.Frame();
		Assert.Equal("Aurora", GameObject.Find("Titel").GetComponent<Text>().text);
		Assert.Equal("Länge: 289m\nStandort: Space\n", GameObject.Find("Desc").GetComponent<Text>().text);
		string[] views = { "View", "TopView", "SideView", "FrontView" }, copies = { "ship0", "ship_top0", "ship_side0", "ship_front0" };
		for(int i = 0; i < 4; i++) Assert.Equal(copies[i], Assert.Single(Find(views[i]).children).name);

		Host.Command("next");
		Assert.Equal("Komet", GameObject.Find("Titel").GetComponent<Text>().text);
		Assert.Null(GameObject.Find("ship0"));
		Assert.NotNull(GameObject.Find("ship1"));

		// From ship 1, two prev steps end at ship 0, and from 0, three next steps end at ship 2,
		// so browsing stops at both ends instead of wrapping.
		Host.Command("prev");
		Host.Command("prev");
		Assert.Equal("Aurora", GameObject.Find("Titel").GetComponent<Text>().text);
		Assert.NotNull(GameObject.Find("ship0"));

		Host.Command("next");
		Host.Command("next");
		Host.Command("next");
		Assert.Equal("Nordstern", GameObject.Find("Titel").GetComponent<Text>().text);
		Assert.Equal(1 / 1.5f, Find("ship2").localScale.x, 4);
		Assert.Equal(0.5f, Find("ship_top2").localScale.x, 4);
	}

	[Fact]
	public void CursorTurnsToHandOverButtons(){
		Host.Load("inGame");
		Host.Command("hover");
		Assert.Equal("hand", Cursor.texture.name);
		Host.Command("leave");
		Assert.Equal("arrow", Cursor.texture.name);
	}

	[Fact]
	public void StartTakesChosenShipToSceneOfItsLocation(){
		StartShip(0);
		Assert.Equal("space", Host.scene);
		StartShip(1);
		Assert.Equal("earth", Host.scene);
		Assert.Equal(new string[]{ "Shuttle", "Earth", "Komet" }, new string[]{ GameVars.ship_FileName, GameVars.ship_Location, GameVars.ship_name });
	}

	[Fact]
	public void ChosenShipIsLoadedUnderPlayer(){
		foreach(string file in new string[]{ "Shuttle", "Cruiser" }){
			GameObject part = new GameObject();
			part.name = file + " part";
			// Resources.Load keeps each prefab once it is loaded, so the parts added here and the
			// scale set below are still on it when the game loads the same path.
			part.transform.parent = ((GameObject)Resources.Load("Objects/" + file)).transform;
		}
		((GameObject)Resources.Load("Objects/Shuttle")).transform.localScale = new Vector3(2, 2, 2);
		StartShip(1);
		Assert.Equal("Player", Find("Komet").parent.name);
		Assert.Equal("Komet", Find("Shuttle part").parent.name);
		Assert.Equal(new Vector3(1, 1, 1), Find("Komet").localScale);

		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// The console is captured to check that starting ship 2 prints a line that is exactly 2.
		Console.SetOut(log);
		StartShip(2);
		Console.SetOut(console);
		Assert.Equal("Player", Find("Nordstern").parent.name);
		Assert.Equal("Nordstern", Find("Cruiser part").parent.name);
		Assert.Contains("2", log.ToString().Split(Environment.NewLine));
	}

	[Fact]
	public void PlayerFliesWithAxesAndMouse(){
		// Input.axes is static and outlives scenes and tests, so it is cleared first.
		Input.axes.Clear();
		StartShip(0);
		Host.Command("axis Vertical 1");
		// Each command runs one frame: z goes from 0 to 0.2 with Vertical 1, to 1.0 with Boost
		// added, then to 0.8 with Vertical -1 and Boost.
		Assert.Equal(0.2f, Find("Player").position.z, 4);
		Host.Command("axis Boost 1");
		Assert.Equal(1.0f, Find("Player").position.z, 4);
		Host.Command("axis Vertical -1");
		Assert.Equal(0.8f, Find("Player").position.z, 4);

		Input.axes.Clear();
		Host.Command("axis Mouse X 1");
		Assert.True(Find("Player").forward.x > 0);
		// Load leaves Mouse X at 1, so the first frame after TurnX_Axis is set turns the reloaded
		// player the other way.
		Host.Load("space");
		GameObject.Find("Player").GetComponent<PlayerControl>().TurnX_Axis = true;
		Host.Frame();
		Assert.True(Find("Player").forward.x < 0);
	}

	[Fact]
	public void DoorOpensAfterCollision(){
		StartShip(1);
		Host.Frame();
		Assert.Equal(0f, Find("DoorLeft").rotation.eulerAngles.y);
		Host.Command("collide");
		Assert.Equal(0.02f, Find("DoorLeft").rotation.eulerAngles.y, 4);
		Host.Frame();
		Assert.Equal(0.04f, Find("DoorLeft").rotation.eulerAngles.y, 4);
	}
}
