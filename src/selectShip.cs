/*
 * Ship selection screen. The button handlers only change the index and set pressed. Update then
 * refreshes the text, swaps the displayed model and records the choice in GameVars.
 */
using UnityEngine;

public class selectShip : MonoBehaviour {
	
	
	public LoadObject loadscript;
	
	public LoadSettings loadSettingsScript;
	
    private int shipID = 0;
    private int oldID = 0;

    private bool pressed = false;


    public UnityEngine.UI.Text TextFieldDesc;
    public UnityEngine.UI.Text TextFieldTitel;


	// Use this for initialization
	void Start () {
		
		// Loads the config first so that ship_profile is filled before setDescText reads it.
		loadSettingsScript.loadConfigFile();
		
		setDescText();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(pressed == true){
			setDescText();
			
			// The new model is loaded before the old one is deleted.
			loadscript.loadObject(shipID);
			loadscript.delObject(oldID);
			
			GameVars.player_selected_ShipID = shipID;
			
			pressed = false;
		}
		
	}
	
	public void nextShip(int ID){
		// Moving is allowed only while the index is below 2; oldID remembers which model Update
		// removes.
		if( shipID < 2 ){
			oldID = shipID;
			shipID = shipID + ID;       
			pressed = true;
		}
	}
	
	public void prevShip(int ID){
		if( shipID > 0 ){
			oldID = shipID;
			shipID = shipID - ID;       
			pressed = true;
		}
	}
	
	public void setDescText(){
		TextFieldTitel.text = GameVars.ship_profile[shipID,2];
		// Column 3 fills the "Länge" line and column 1 the "Standort" line; column 2 is the title.
		TextFieldDesc.text = ("Länge: " + GameVars.ship_profile[shipID,3]) + "\n";
		TextFieldDesc.text += ("Standort: " + GameVars.ship_profile[shipID,1]) + "\n";
	}
	
	

}
