using UnityEngine;

public class Rotate : MonoBehaviour {
	
	
	private float y_rot = 0.0f;
	
	public Vector3 rotationObject = new Vector3(0.0f, 1.0f, 0.0f);
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Negative sign spins the opposite way from DoorScript; 5x faster.
		y_rot -= rotationObject.y * Time.deltaTime * 5.0f;
		transform.rotation = Quaternion.Euler(rotationObject.x, y_rot, rotationObject.z);

	}
}
