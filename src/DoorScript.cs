using UnityEngine;

public class DoorScript : MonoBehaviour {
	
	public GameObject DoorLeft;
	public GameObject DoorRight;
	private float y_rot = 0.0f;
	
	public Vector3 rotationObject = new Vector3(0.0f, 1.0f, 0.0f);
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Opens on any collision in the scene, since isCollide is a static flag shared by every
		// colliderScript; only DoorLeft turns, and it stops once open at 90 degrees.
		if(colliderScript.isCollide == true && y_rot < 90.0f){
			
			y_rot += rotationObject.y * Time.deltaTime * 1.0f;
			DoorLeft.transform.rotation = Quaternion.Euler(rotationObject.x, y_rot, rotationObject.z);
		}
		
	}
	
}
