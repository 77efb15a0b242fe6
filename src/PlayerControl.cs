/*
 * Mouse-steered free flight. Each frame, mouse movement builds up target pitch and yaw angles, and
 * the transform is eased toward them, so the turn lags behind the mouse. When canControl is set,
 * the Vertical axis moves the object along its own forward direction, faster while Boost is held.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour{

    public float ForwardSmooth = 10.0f;  // control moving speed and smooth
    public float RotationSmooth = 2.0f;    // control  smooth rotation
    public float tiltAngle = 5.0f;		// control rotation angle

    public float speedBoost = 4.0f;
    public bool canControl = true;
    
    private float BOOST = 1.0f;

    private Transform tr;

    private float tiltAroundY = 0.0f;
    private float tiltAroundX = 0.0f;

    private float walkForward = 0.0f;
    private float walkBackward = 0.0f;
	
	
	public bool TurnX_Axis;
	public bool TurnY_Axis;
	
	
  
    void Awake()
    {
        // Caches the transform once so Update does not look it up every frame.
        tr = transform;
    }
    // Use this for initialization
    void Start () 
    {
    
    }
  
    // Update is called once per frame
    void Update () 
    {
		if(TurnX_Axis){
			// The angles add up without limit and roll stays 0; each Turn flag flips the sign for
			// its axis.
			tiltAroundY -= Input.GetAxis ("Mouse X") * tiltAngle;	
		}else{
			tiltAroundY += Input.GetAxis ("Mouse X") * tiltAngle;	
		}
		
		if(TurnY_Axis){
	        tiltAroundX -= Input.GetAxis ("Mouse Y") * tiltAngle;	
		}else{
	        tiltAroundX += Input.GetAxis ("Mouse Y") * tiltAngle;	
		}
        
        Quaternion target = Quaternion.Euler(tiltAroundX, tiltAroundY, 0);
        // The blend fraction is deltaTime times RotationSmooth: at 0.02 s per frame and 2.0 the
        // rotation closes 4% of the remaining gap each frame.
        tr.rotation = Quaternion.Slerp(tr.rotation, target, Time.deltaTime * RotationSmooth);

        // Rotation above still follows the mouse when canControl is false; only movement stops.
        if (canControl)
        {
            if (Input.GetAxis("Boost") > 0.0f)
            {
                BOOST = speedBoost;
            }
            else
            {
                BOOST = 1.0f;
            }

            walkForward = Input.GetAxis("Vertical");
            if (walkForward > 0.0f)
            {
                walkForward += Input.GetAxis("Vertical");
                tr.position += tr.forward * Time.deltaTime * ForwardSmooth*BOOST;
            }
            if (walkForward < 0.0f)
            {
                // Reverse movement ignores BOOST, so it always runs at ForwardSmooth.
                tr.position -= tr.forward * Time.deltaTime * ForwardSmooth;
            }
        }
    }  
}
