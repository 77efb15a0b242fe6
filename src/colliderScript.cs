using UnityEngine;

public class colliderScript : MonoBehaviour {
	
	/// <summary>
	/// Static, so it never resets once set and is shared across all instances and scenes.
	/// </summary>
	public static bool isCollide = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision){
		
		isCollide = true;
		
		print(collision.transform.name);
		print("sdfdsf");
    }
	
}
