using UnityEngine;

public class colliderScript : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared across all instances; a newly loaded scene starts it false.
	/// </summary>
	public static bool isCollide = false;
	
	// Use this for initialization
	void Start () {
		isCollide = false;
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
