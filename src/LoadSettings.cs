/*
 * Reads a sectioned text config into GameVars. The lines "/Config", "/Player" and "/Ships" switch
 * the active section and reset both counters. Every data line keeps only the text after its first
 * colon; a line without a colon is kept whole.
 */
using UnityEngine;
using System.IO;

public class LoadSettings : MonoBehaviour {
	
	public string ConfigFile = "setting.cfg";
	
	private string[] CFG_ARRAY_VALUES;
	
	private int used_ID;
	
	

	public static string cfgName = string.Empty;
	public static string cfgSize = string.Empty;
	public static string cfgYear = string.Empty;
	
	// Use this for initialization
	void Start () {
		loadConfigFile();
		
		// These copies rely on loadConfigFile having filled settingArray just before.
		GameVars.config_Object_Path 	= GameVars.settingArray[0];
		GameVars.config_Material_Path 	= GameVars.settingArray[1];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void loadConfigFile(){
		CFG_ARRAY_VALUES = File.ReadAllLines(Application.dataPath + "/" + ConfigFile);
		string tmp_string = string.Empty;
		int value_ID = 0;
		int player_array_ID = 0;
		
		foreach (string line in CFG_ARRAY_VALUES){
			
			// The section is tested before the marker checks below, so a marker line itself is
			// never stored as data.
			if (tmp_string == "config" && value_ID < 2){
				// load Config settings
				GameVars.settingArray[value_ID] = line.Substring(line.IndexOf(":") + 1);
				value_ID++;
				
			}
			
			if (tmp_string == "player" && player_array_ID < 3){
				// load players
				GameVars.player_profile[player_array_ID,value_ID] = line.Substring(line.IndexOf(":") + 1);
				// Each player takes two lines: values go to columns 0 then 1, and then the next
				// row starts, for at most three players.
				if (value_ID < 1){
					value_ID++;
				} else {
					value_ID = 0;
					player_array_ID++;
				}				
			}
			
			if (tmp_string == "ships")  {
				// load ship settings
				if (line.Contains("id")){
					value_ID = 0;
					string id_value = line.Substring(line.IndexOf(":") + 1).Trim();
					player_array_ID = int.Parse(id_value);
				} else {
					GameVars.ship_profile[player_array_ID, value_ID] = line.Substring(line.IndexOf(":") + 1);
					value_ID ++;
				}
	
			}
			
			if (line.Equals("/Config")){
					tmp_string = "config";
					value_ID = 0;
					player_array_ID = 0;
			}
			if (line.Equals("/Player")){
					tmp_string = "player";
					value_ID = 0;
					player_array_ID = 0;
			}
			if (line.Equals("/Ships")){
					tmp_string = "ships";
					value_ID = 0;
					player_array_ID = 0;
			}				

		}
	}
	
	private void saveConfigFile(){
	}
}
