/*
 * Spawns the ship selected in the menu when the scene starts. It loads
 * config_Object_Path/ship_FileName from Resources, names it after ship_name, parents it to this
 * object and copies its position and rotation. This depends on startGame having filled GameVars
 * before the scene loaded.
 */
using UnityEngine;

public class getShip : MonoBehaviour {
	
	private GameObject PlayerShip;
	
	
	
	// Use this for initialization
	void Start () {
	
		PlayerShip = new GameObject();
		
		loadShip(GameVars.ship_id);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void loadShip(int id){
		
		PlayerShip = Instantiate(Resources.Load(GameVars.config_Object_Path + "/" + GameVars.ship_FileName)) as GameObject;
        PlayerShip.name = GameVars.ship_name;
        PlayerShip.transform.parent = this.gameObject.transform;
        PlayerShip.transform.position = this.gameObject.transform.position;
        PlayerShip.transform.rotation = this.gameObject.transform.rotation;
		
		// Only ships located on Earth get a reset scale of 1; other locations keep the prefab
		// scale.
		if(GameVars.ship_Location == "Earth"){
			PlayerShip.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
	}
	
}
