using UnityEngine;

/// <summary>
/// Logs the chosen ship id on start for checking the scene handoff.
/// </summary>
public class sceneManagerSpace : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		print(GameVars.ship_id);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
