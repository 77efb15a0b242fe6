/*
 * Copies the selected ship's profile row into GameVars, then loads the "space" or "earth" scene by
 * its location; any other location loads no scene.
 */
using UnityEngine;

public class startGame : MonoBehaviour {

	public void start(){
		setGameVars();
		
		if(GameVars.ship_Location == "Space"){
			Application.LoadLevel("space");
		}
		if(GameVars.ship_Location == "Earth"){
			Application.LoadLevel("earth");
		}
	}
	
	void setGameVars(){
		GameVars.ship_id = GameVars.player_selected_ShipID;
		GameVars.ship_FileName = GameVars.ship_profile[GameVars.player_selected_ShipID,0];
		GameVars.ship_Location = GameVars.ship_profile[GameVars.player_selected_ShipID,1];
		GameVars.ship_name = GameVars.ship_profile[GameVars.player_selected_ShipID,2];
	}

}
