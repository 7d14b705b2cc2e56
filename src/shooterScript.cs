/*
 * Charges and fires shots for the rigidbody this script sits on. Holding an on-screen button
 * swings PressTime between about 1 and 5 and fills a vertical bar; releasing pushes the body
 * horizontally away from the main camera. Static flags pass state to and from cameraScript and
 * nextLevel, and Update stops the body and re-arms the controls once a shot slows down.
 */
using UnityEngine;

public class shooterScript : MonoBehaviour {
	
	
	public const float ScreenWidth = 1280;
	public const float ScreenHeight = 800;
	
	
	public GUISkin skin;
	public static bool buttonRelease1=false;
	public static bool buttonRelease2=false;
	
	public Vector3 point;
	public Vector3 velocity;
	public Transform pointArrow;
	public float force;
	
	public static int TotalStokes;
	public static bool once=false;
	public static bool resetGame = false;
	public static float PressTime = 1.0f;
	public static float gameTime=120.0f;

	public Texture progressbarOuterr;
	public Texture progressInnerr;

	public float pressButtonForce = 1.0f;
	public AudioClip hitSound;
	float minCheck = 5.0f;
	public float progreelengthh=310.0f;

	void Start() {
		TotalStokes=0;
		buttonRelease1 = false;
		buttonRelease2 = false;
		once=false;
		resetGame = false;
	}
	
	void Awake() {

	}
	void OnGUI()
	{
		Vector3 scale = new Vector3(Screen.width/ScreenWidth, Screen.height/ScreenHeight, 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		// The bar and button are hidden while paused, after holing out, and once
		// cameraScript.GameTime falls below 1.
		if(cameraScript.gamePauseButton==false && nextLevel.loadNextLevel==0.0f && cameraScript.GameTime>=1.0f){
			GUI.DrawTexture(new Rect(1100
		           	,240
			           	,38
			           	,323), progressbarOuterr);

			// A negative height grows the bar upward from y 575: with progreelengthh 310,
			// PressTime 1 gives 62 px and 5 gives 310.
			GUI.DrawTexture(new Rect(1100
		           	,575
			           	,38
			           	,-1*(progreelengthh/5.0f)*PressTime), progressInnerr);
		}

		if(cameraScript.gamePauseButton==false && nextLevel.loadNextLevel==0.0f && cameraScript.GameTime>=1.0f)
		{
			// RepeatButton is true on each GUI pass while held, so PressTime moves per call, not
			// per second; buttonRelease2 blocks charging after a shot.
			if( GUI.RepeatButton( new Rect(1040
			                         ,540
			                         ,150
			                         ,149), string.Empty, skin.customStyles[0] ) && buttonRelease2==false )
			{
				buttonRelease1=true;
				if(PressTime<=minCheck){
				PressTime+=Time.deltaTime+0.1f;
				pressButtonForce=PressTime;
				Debug.Log ("PressTime:"+PressTime);
				}
				else{
						// Ping-pong: PressTime rises until past 5, then minCheck 0 makes it fall
						// until at or below 1, where minCheck 5 starts the rise again.
						if(PressTime>=5.0f)
						{
							minCheck=0;	
						}
						PressTime-=Time.deltaTime+0.1f;
					if(PressTime<=1.0f)
							{
								minCheck =5.0f;
							}
						pressButtonForce=PressTime;
						Debug.Log ("PressTime:"+PressTime);
				}


			}else  if ( Input.GetMouseButtonUp(0) && buttonRelease1) {
				buttonRelease1=false;
				buttonRelease2=true;

				move_my_ball_one_time();
				cameraScript.movment=true;

				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(hitSound);
				}
			}
		}
		
	}
	
	void Update(){
		// A moving shot below speed 1.3, but not exactly 0, is stopped and all shot flags reset.
		if(rigidbody.velocity.magnitude<=1.3 && once)
			
		{
			
			
			if(rigidbody.velocity.magnitude!=0) {
				rigidbody.velocity=Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
				
				buttonRelease1=false;
				buttonRelease2=false;
				resetGame=true;
				pressButtonForce = 1.0f;
				cameraScript.timeDelay = 1.0f;
				cameraScript.hidPointer = false;
				cameraScript.showedPointer=false;
				cameraScript.blockMyCurser = false;

				PressTime = 1.0f;
				once=false;
				Debug.Log ("Now intiate");
			}
		}
	}
	void move_my_ball_one_time () {
		force=pointArrow.transform.eulerAngles.y;
		TotalStokes++;

		// 1.3 or less becomes 0.2, up to 1.7 becomes 0.8, and anything stronger is kept.
		if(pressButtonForce>1.3f && pressButtonForce<=1.7f){
			pressButtonForce=0.8f;
		}
		else if(pressButtonForce<=1.3f)
		{
			pressButtonForce=0.2f;
		}
		GameObject camera = GameObject.FindWithTag ("MainCamera");


		// Force scales with the camera-to-body offset: x offset 2, z offset 0 and pressButtonForce
		// 3 give (6000, 0, 0).
		rigidbody.AddForce((transform.position.x - camera.transform.position.x) * 1000*pressButtonForce,0,(transform.position.z - camera.transform.position.z) * 1000*pressButtonForce);
		once=true;
		PressTime = 1.0f;
	}
}
