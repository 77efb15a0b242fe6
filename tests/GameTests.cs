using UnityEngine;
using Xunit;

// The scripts share statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	[Fact]
	public void SettingsFileFillsGameVars(){
		GameVars.settingArray = new string[2];
		GameVars.player_profile = new string[3,2];
		GameVars.ship_profile = new string[3,5];
		Engine.Clear();
		new GameObject().AddComponent<LoadSettings>();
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
