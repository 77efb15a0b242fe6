/*
 * Static state shared across scenes: LoadSettings fills the config paths and player and ship
 * tables, selectShip and startGame record the chosen ship, and getShip reads it to spawn.
 */
using UnityEngine;

public class GameVars : MonoBehaviour {
	
	public static string config_Object_Path;
	public static string config_Material_Path;
	public static string player_name;
	public static string player_rang;
	public static string[] settingArray = new string[2];
	public static string[,] player_profile = new string[3,2];
	/// <summary>
	/// Row is the ship id; columns as read elsewhere: 0 file name, 1 location, 2 name, 3 length.
	/// </summary>
	public static string[,] ship_profile = new string[3,5];
	public static int player_selected_ShipID;
	public static int ship_id;
	public static string ship_FileName;
	public static string ship_Location;
	public static string ship_name;
	public static string ship_length;
	public static string ship_speed;
	
	
}
