using UnityEngine;

/// <summary>
/// No behaviour yet; kept as the earth scene's manager hook.
/// </summary>
public class sceneManagerEarth : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
