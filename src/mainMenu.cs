/*
 * Main menu drawn with the immediate-mode GUI. Update rebuilds the layout rectangles and scales
 * AsteroidObject by the slider value. OnGUI draws a box group with a size slider and a Play button
 * that loads "inGame". The scale applied in Update is the value the slider wrote in the previous
 * OnGUI pass.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	public GUISkin skin;
	public GameObject AsteroidObject;
	
	private Rect rectBox;
	private Rect rectPlay;
	private Rect recSlider;
	private Rect recLable;
	
	private enum pos {
		h, w
	}
	
	public float box_w = 150.0f;
	public float box_h = 600.0f;
	public float button_w = 150.0f;
	public float button_h = 200.0f;
	private float AsteroidSize = 0.15f;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// The x and y offsets center the box: with a screen width of 1024 and box_w 150, x is
		// (1024 - 150) / 2 = 437.
		rectBox = new Rect((Screen.width-box_w)/2, 
			                   (Screen.height-box_h)/2, 
			                   (Screen.width+box_w)/2, 
			                   (Screen.height+box_h)/2); 
		
		
		// Group-relative, because it is drawn inside BeginGroup; with the defaults it sits at (0,
		// 400), the bottom of the box.
		rectPlay = new Rect(box_w - button_w, box_h - button_h, button_w, button_h);
		
		recLable = new Rect(0, 40, 30, 5);
		recSlider = new Rect(35, 43,box_w - 45, 15);

		AsteroidObject.transform.localScale = new Vector3(AsteroidSize, AsteroidSize, AsteroidSize);
		Debug.Log(AsteroidSize);
	}
	
	void OnGUI (){
		
		GUI.skin.GetStyle("test");
		GUI.BeginGroup (rectBox);
		GUI.Box(new Rect(0,0,box_w,box_h),"main menu", skin.GetStyle("box"));
		
		GUI.Label(recLable, "Size");
		// The slider limits AsteroidSize to the range 0.02 to 0.2.
		AsteroidSize = GUI.HorizontalSlider(recSlider, AsteroidSize, 0.02f, 0.2f, skin.GetStyle("horizontalslider"), skin.GetStyle("horizontalsliderthumb"));
		
		bt_play();
		GUI.EndGroup();
		
	}
	
	void bt_play() {
		if (GUI.Button(rectPlay, "Play"))
		{
			Application.LoadLevel("inGame");
		}
	}
	
	/// <summary>
	/// Returns the centering offset along one screen axis: for width 1024 and val 150 it gives 437,
	/// the same formula rectBox uses.
	/// </summary>
	float getSize(float val, pos p){
		if (p == pos.w){
			val = (Screen.width - val) / 2;
		} else {
			val = (Screen.height - val) / 2;
		}
		
		return val;
		
	}
	
}
