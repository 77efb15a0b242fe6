/*
 * Spawns one ship prefab, picked by index, into four displays at once: a main view plus top, side
 * and front views. loadObject loads Model_path/Prefab_name[ID] from Resources and clones it once
 * per display. Each clone is parented to its destination and placed at its position; the three
 * orthographic clones also take the destination rotation. delObject destroys the four clones
 * stored for an index. selectShip calls loadObject for the new index before delObject for the old
 * one.
 */
using UnityEngine;

public class LoadObject : MonoBehaviour {
	
	public string Model_path = "Objects";
	public string path_material = "Material";
	public string[] Prefab_name;
	public int selected_Prefab;
	
	public GameObject DestinationView;
	public GameObject DestinationTopView;
	public GameObject DestinationSideView;
	public GameObject DestinationFrontView;
	
	public Vector3 Size = new Vector3(1.0f, 1.0f, 1.0f);
	public Vector3 Pos;

	private GameObject[] ViewObject;
	private GameObject[] ViewTopObject;
	private GameObject[] ViewSideObject;
	private GameObject[] ViewFrontObject;



	// Use this for initialization
	void Start () {		
		
		// Every view array has three slots, so only IDs 0 to 2 can be stored; Prefab_name needs an
		// entry for each ID used.
		int shipSize = 3;
		
		ViewObject = new GameObject[shipSize];
		
		ViewTopObject = new GameObject[shipSize];
		ViewSideObject = new GameObject[shipSize];
		ViewFrontObject = new GameObject[shipSize];
		
		// The prefab shown first is the one set in the inspector through selected_Prefab.
		loadObject(selected_Prefab);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Each call adds a new clone per view and overwrites that view's slot for ID, so the previous
	/// clone in a reused slot can no longer be reached through the arrays.
	/// </summary>
	public void loadObject(int ID){
		
		
        ViewObject[ID] = Instantiate(Resources.Load(Model_path + "/" + Prefab_name[ID])) as GameObject;
        ViewObject[ID].name = "ship" + ID;
        ViewObject[ID].transform.parent = DestinationView.transform;
        ViewObject[ID].transform.position = DestinationView.transform.position;
		// Index 2 is shrunk: with Size (1,1,1) the main view gets about (0.667,0.667,0.667), while
		// the other views below use Size / 2, giving (0.5,0.5,0.5).
		if(ID == 2){
        	ViewObject[ID].transform.localScale = Size / 1.5f;
		}else{
			ViewObject[ID].transform.localScale = Size;
		}
		
		ViewTopObject[ID] = Instantiate(Resources.Load(Model_path + "/" + Prefab_name[ID])) as GameObject;
        ViewTopObject[ID].name = "ship_top" + ID;
        ViewTopObject[ID].transform.parent = DestinationTopView.transform;
        ViewTopObject[ID].transform.position = DestinationTopView.transform.position;
		// Copying the destination rotation lets each camera-facing anchor set the viewing angle;
		// the main view keeps the prefab's own rotation.
		ViewTopObject[ID].transform.rotation = DestinationTopView.transform.rotation;
		if(ID == 2){
        	ViewTopObject[ID].transform.localScale = Size / 2.0f;
		}else{
			ViewTopObject[ID].transform.localScale = Size;
		}
		
		ViewSideObject[ID] = Instantiate(Resources.Load(Model_path + "/" + Prefab_name[ID])) as GameObject;
        ViewSideObject[ID].name = "ship_side" + ID;
        ViewSideObject[ID].transform.parent = DestinationSideView.transform;
        ViewSideObject[ID].transform.position = DestinationSideView.transform.position;
		ViewSideObject[ID].transform.rotation = DestinationSideView.transform.rotation;
		if(ID == 2){
        	ViewSideObject[ID].transform.localScale = Size / 2.0f;
		}else{
			ViewSideObject[ID].transform.localScale = Size;
		}
		
		ViewFrontObject[ID] = Instantiate(Resources.Load(Model_path + "/" + Prefab_name[ID])) as GameObject;
        ViewFrontObject[ID].name = "ship_front" + ID;
        ViewFrontObject[ID].transform.parent = DestinationFrontView.transform;
        ViewFrontObject[ID].transform.position = DestinationFrontView.transform.position;
		ViewFrontObject[ID].transform.rotation = DestinationFrontView.transform.rotation;
		if(ID == 2){
        	ViewFrontObject[ID].transform.localScale = Size / 2.0f;
		}else{
			ViewFrontObject[ID].transform.localScale = Size;
		}
		
	}	
	
	/// <summary>
	/// Removes all four clones of one index, matching what loadObject created for it.
	/// </summary>
	public void delObject(int ID){
		Destroy(ViewObject[ID]);
		Destroy(ViewTopObject[ID]);
		Destroy(ViewSideObject[ID]);
		Destroy(ViewFrontObject[ID]);
	}
	
}
