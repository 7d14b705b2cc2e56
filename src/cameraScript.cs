/*
 * Runs one level's camera, countdown and menus. Update counts the shared GameTime down and places
 * the camera a fixed distance behind and above the target, at the yaw left by the previous frame.
 * Mouse drag, touch or the horizontal axis then orbit the camera and the temporary pointer around
 * the target. OnGUI draws the HUD and, from the static flags, the pause, game over and level
 * cleared panels. Pausing sets Time.timeScale to 0, which also stops the countdown. The static
 * fields are shared across scripts and outlive scene loads, so Start resets them each time a scene
 * opens.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {
	public Transform target;
	private float speed = 1f;
	private Vector3 abc=Vector3.zero;
	
	public Transform camera;
	public Transform flag;
	public Texture LevelClearedTexture;
	public Texture LevelPausedTexture;
	public Texture gmeOverTexture;
	public Texture blackPati;
	public static bool gameEnded;
	public float Gamescore;
	public bool adsmob = true;
	public bool adsheyzap = true;
	/// <summary>
	/// Built when the component is created, from the screen width at that moment. It is tested
	/// against Input.mousePosition, whose origin is bottom left, so it covers the 200 by 200 pixel
	/// bottom right corner, where a press must not orbit the camera.
	/// </summary>
	private Rect rect = new Rect (Screen.width - 200, 0, 200, 200);
	public float highScore;
	public float minutes;
	public float seconds;
	/// <summary>
	/// Seconds left in the round. Start sets it back to 120, and once it falls to 1 or below, OnGUI
	/// ends the round as a failure.
	/// </summary>
	public static float GameTime = 120; 
	//GAME WIN
	public GameObject game;
	
	//temp pointer settings
	public static bool movment;
	public static bool blockMyCurser;
	public static bool handler;
	public GameObject tempPointer;
	public GameObject Originalpointer;
	
	public static bool hidPointer; // from shooterScript
	public bool instiateOnetime;
	public static float cameraMoveDirection = 12;
	public static float timeDelay =7;
	public Vector3 pointerLoc;
	public static bool showedPointer;
	public GUISkin myskin;
	//pause menu on escape
	public static bool gamePauseButton;
	//gui texts
	public Font robotoBoldCondeced;
	public Font mistral;
	public Texture timeTexture;
	public Texture HitsTexture;
	
	
	//gmeOverBool
	public bool gmeOverBool;
	public GameObject pointerNew;
	
	public AudioClip bdSound, levelFailure, levelCleared2;
	public bool hitSoundOnceCleard;
		
	void Start () {
		
		AdsManager.HideBanner();
		movment = false;

		blockMyCurser = false;
		// Clears the level cleared flag, since static values carry over from the previous scene.
		nextLevel.loadNextLevel = 0;
		//game time
		GameTime = 120; 
		gameEnded = false;
		gmeOverBool = false;
		hitSoundOnceCleard =  false;
		// Restores normal time in case the scene was loaded while time was stopped; the time scale
		// is global and survives scene loads.
		Time.timeScale = 1;
		
		// A stored music value of 0 means music is on; the clip loops on this object's
		// AudioSource.
		if (PlayerPrefs.GetInt("music") == 0) {    
			audio.loop = true;
			audio.clip = bdSound;
			audio.Play();
		}
	}

	/// <summary>
	/// Compares Gamescore with the stored best for scene index 1 to 20 and keeps the higher one
	/// under that level's PlayerPrefs key. highScore holds the value read before any write, but
	/// OnGUI calls this on every pass, so the next call reads the new value: with 60 stored and a
	/// score of 87, it reads 60 once, then 87. Other scene indexes change nothing.
	/// </summary>
	private void highScoreFinder(){
		
		switch(Application.loadedLevel)
		{
		case 1:
			
			highScore = PlayerPrefs.GetFloat("Level1_high_score");
			Debug.Log("Application.loadedLevel:" + Application.loadedLevel);
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level1_high_score",Gamescore);
			}
			break;
		case 2:
			highScore = PlayerPrefs.GetFloat("Level2_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level2_high_score",Gamescore);
			}
			break;
		case 3:
			highScore = PlayerPrefs.GetFloat("Level3_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level3_high_score",Gamescore);
			}
			break;
		case 4:
			highScore = PlayerPrefs.GetFloat("Level4_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level4_high_score",Gamescore);
			}
			break;
		case 5:
			highScore = PlayerPrefs.GetFloat("Level5_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level5_high_score",Gamescore);
			}
			break;
		case 6:
			highScore = PlayerPrefs.GetFloat("Level6_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level6_high_score",Gamescore);
			}
			break;
		case 7:
			highScore = PlayerPrefs.GetFloat("Level7_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level7_high_score",Gamescore);
			}
			break;
		case 8:
			highScore = PlayerPrefs.GetFloat("Level8_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level8_high_score",Gamescore);
			}
			break;
		case 9:
			highScore = PlayerPrefs.GetFloat("Level9_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level9_high_score",Gamescore);
			}
			break;
		case 10:
			highScore = PlayerPrefs.GetFloat("Level10_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level10_high_score",Gamescore);
			}
			break;
		case 11:
			highScore = PlayerPrefs.GetFloat("Level11_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level11_high_score",Gamescore);
			}
			break;
		case 12:
			highScore = PlayerPrefs.GetFloat("Level12_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level12_high_score",Gamescore);
			}
			break;
		case 13:
			highScore = PlayerPrefs.GetFloat("Level13_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level13_high_score",Gamescore);
			}
			break;
		case 14:
			highScore = PlayerPrefs.GetFloat("Level14_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level14_high_score",Gamescore);
			}
			break;
		case 15:
			highScore = PlayerPrefs.GetFloat("Level15_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level15_high_score",Gamescore);
			}
			break;
		case 16:
			highScore = PlayerPrefs.GetFloat("Level16_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level16_high_score",Gamescore);
			}
			break;
		case 17:
			highScore = PlayerPrefs.GetFloat("Level17_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level17_high_score",Gamescore);
			}
			break;
		case 18:
			highScore = PlayerPrefs.GetFloat("Level18_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level18_high_score",Gamescore);
			}
			break;
		case 19:
			highScore = PlayerPrefs.GetFloat("Level19_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level19_high_score",Gamescore);
			}
			break;
		case 20:
			highScore = PlayerPrefs.GetFloat("Level20_high_score");
			if(Gamescore > highScore){
				PlayerPrefs.SetFloat ("Level20_high_score",Gamescore);
			}
			break;
			
		}
		
	}
	
	void Awake(){
		
	

	}
	
	void OnGUI(){
		
		//gui settings
		
		Vector3 scale = new Vector3 (Screen.width / 1280f, Screen.height / 800f, 1);
		// Every rect below is laid out on a 1280 by 800 canvas scaled to the real screen. On a
		// 1920 by 1080 screen, each x is multiplied by 1.5 and each y by 1.35.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);


		
		GUIStyle hudStyle = new GUIStyle(GUI.skin.label);
		GUIStyle scoreStyle = new GUIStyle(GUI.skin.label);
		scoreStyle.fontSize= 45;
		hudStyle.fontSize= 45;
		

		
		hudStyle.normal.textColor = Color.white;
		scoreStyle.normal.textColor = Color.white;
		
		
		hudStyle.font = mistral;
		scoreStyle.font = robotoBoldCondeced;
		
		
		//timeTexture
		GUI.DrawTexture(new Rect(1080, 20, 180, 150), HitsTexture);
		GUI.DrawTexture(new Rect(30, 20, 180, 150), timeTexture);
		GUI.Label (new Rect(30, 40, 250, 80), "", hudStyle);
		GUI.Label (new Rect(110, 93, 250, 80), "" + shooterScript.TotalStokes, hudStyle);
		GUI.Label (new Rect(1125, 40, 250, 80), "", hudStyle);
		// The leading zero assumes under ten minutes left; seconds are zero padded, so 1:05
		// shows as 01:05.
		GUI.Label (new Rect(1120, 93, 250, 80), "0" + minutes+ ":" + seconds.ToString("00"), hudStyle);
		
		// The pause button is drawn only before game over. Each press flips gamePauseButton,
		// leaves time stopped when pausing, restores it when resuming, and asks for an
		// interstitial either way.
		if(!gmeOverBool){
		if(GUI.Button (new Rect(600, 30, 90, 107), "", myskin.customStyles[2] ))
		{
			if(!gameEnded)
			if(!gmeOverBool){
				Time.timeScale = 0;
				gamePauseButton = !gamePauseButton;
				if(!gamePauseButton) Time.timeScale = 1;
				AdsManager.ShowHeyzapInterstitial();
			}
		}
		}
		if(gamePauseButton && !gameEnded && !gmeOverBool){ // pause menu on pause button
			// The banner is requested on every GUI pass while the menu is open; the resume and
			// restart buttons hide it again.
			AdsManager.ShowBanner();	
			GUI.DrawTexture(new Rect(280,150, 748, 548), LevelPausedTexture);
			
			if(GUI.Button (new Rect(510, 315, 250, 100), "", myskin.customStyles[3] )){
				Time.timeScale = 1;
				gamePauseButton = false;
				AdsManager.HideBanner();
			}
			
			if(GUI.Button (new Rect(510, 425, 250, 100), "", myskin.customStyles[4] )){
				Time.timeScale = 1;	
				gamePauseButton = false;
				Application.LoadLevel(Application.loadedLevel);
				AdsManager.HideBanner();
			}
			
			// ScreenNo 0 is left for the menu scene to read, and time is restored because the
			// scale persists into the loaded scene.
			if(GUI.Button (new Rect(510,535 , 250, 100), "", myskin.customStyles[5] )){
				Application.LoadLevel("mainMenu");
				gamePauseButton = false;
				mainMenu.ScreenNo = 0;
				Time.timeScale = 1;
			}
			


		}
		
		//level failed
		if(GameTime <= 1){
			// The sound check runs before gmeOverBool is set. The failure sound therefore plays
			// only on the first pass that sees the time run out, and only when the sound setting
			// is 0.
			if(!gmeOverBool && PlayerPrefs.GetInt("sound") == 0) {
				audio.PlayOneShot(levelFailure);
			}
			gmeOverBool = true;
			Time.timeScale = 0;			
		}
		
		if(gmeOverBool && !gamePauseButton){ // game over menu
			AdsManager.ShowBanner();	
			// adsmob limits the AdMob interstitial to one per scene, shared with the level cleared
			// screen.
			if(adsmob){
				AdsManager.ShowAdmobInterstitial();
				adsmob = false;
			}
			GUI.DrawTexture(new Rect(280,150 , 748, 548), gmeOverTexture);
			
			if(GUI.Button (new Rect(510, 490, 250, 100), "", myskin.customStyles[33] )){
				
				Time.timeScale = 1;
				mainMenu.ScreenNo = 0;
				Application.LoadLevel("mainMenu");
			}
			
			if(GUI.Button (new Rect(510, 350, 250, 100), "", myskin.customStyles[34] )){
				Time.timeScale = 1;	
				Application.LoadLevel(Application.loadedLevel);
				AdsManager.HideBanner();
			}
			
			
		}

		//loadNextLevel screen
		if(nextLevel.loadNextLevel == 1 && !gamePauseButton){
			AdsManager.ShowBanner();	
			if(adsmob){
				AdsManager.ShowAdmobInterstitial();
				adsmob = false;
			}
			
			// Accumulates while the level cleared screen shows. The cleared sound plays once, on
			// the first pass that falls between 2 and 3 seconds.
			nextLevel.timeAfterhole += Time.deltaTime;
			GUI.DrawTexture(new Rect(280,150 , 748, 548), LevelClearedTexture);
			if(!hitSoundOnceCleard && nextLevel.timeAfterhole >= 2f && nextLevel.timeAfterhole <= 3f){
				hitSoundOnceCleard = true;
				if(PlayerPrefs.GetInt("sound") == 0) {
					audio.PlayOneShot(levelCleared2);
				}
			}
			
			
			// Setting gameEnded stops the countdown in Update and blocks the pause button, so the
			// score stays fixed. For example, 87.6 seconds left gives a score of 87.
			gameEnded = true;
			Gamescore = Mathf.Floor(GameTime);

			highScoreFinder();
			
			GUI.Label (new Rect(460, 350, 340, 80), "SCORE: " + Gamescore, scoreStyle);
			
			GUI.Label (new Rect(460, 300, 340, 80), "HIGHSCORE: " +highScore, scoreStyle);
			GUI.Label (new Rect(460, 400, 340, 80), "STROKES: " + shooterScript.TotalStokes, scoreStyle);
			
			
			
			
			// Each of the three buttons stores "on" under the next scene index as a text key;
			// clearing scene 3 writes key "4".
			if(GUI.Button (new Rect(340, 535, 180, 70), "", myskin.customStyles[33] )){
				Application.LoadLevel("mainMenu");
				mainMenu.ScreenNo = 0;
				PlayerPrefs.SetString((Application.loadedLevel + 1).ToString(), "on" );
			}
			
			if(GUI.Button (new Rect(570, 535, 180, 70), "", myskin.customStyles[34] )){
				Application.LoadLevel(Application.loadedLevel);
				PlayerPrefs.SetString((Application.loadedLevel + 1).ToString(), "on" );
				AdsManager.HideBanner();
			}
			
			if(GUI.Button (new Rect(800, 535, 180, 70), "", myskin.customStyles[35] )){//nxtbtn
				// Scene 20 is the last index highScoreFinder handles, so Next returns to the menu
				// from there instead of loading index 21.
				if(Application.loadedLevel == 20){
				Application.LoadLevel("mainMenu");	
				mainMenu.ScreenNo = 0;
				}
				else{
				Application.LoadLevel(Application.loadedLevel + 1);
				AdsManager.HideBanner();
				}
				
				PlayerPrefs.SetString((Application.loadedLevel + 1).ToString(), "on" );
			}

			}
		//end loadNextLevel screen
		

	}
	public float distance = 12;
	public float height = 5;
	public float heightDamping = 2;
	public float rotationDamping = 3;




	void Update(){

		//pause on escape
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape acts only while the round is running. It toggles pause, sets the time scale
			// to match and requests an interstitial, like the on-screen pause button.
			if(!gameEnded)
			if(!gmeOverBool)
			if(gmeOverBool && Input.GetKeyDown(KeyCode.Escape) && !gamePauseButton){
				gmeOverBool = true;
				gamePauseButton = false;
			}
			else{
				gamePauseButton = !gamePauseButton;
				AdsManager.ShowHeyzapInterstitial();
			if(gamePauseButton){
				Time.timeScale = 0;
			}
			else{
				Time.timeScale = 1;	
			}
			
			}
			
			
		}
		
		
		//game time reduction...
		if(!gameEnded){
		// Uses scaled time, so a paused or failed round, at time scale 0, stops the countdown.
		// With 95.4 seconds left, minutes is 1 and seconds is 35.
		GameTime -= Time.deltaTime;
		minutes =Mathf.Floor(GameTime/60); 
		seconds = Mathf.Floor(GameTime%60);	
		}
		

			// The delay counter climbs from 1, where a stop sets it, until it passes 3 and then stays,
			// so the pointer check at rounding 3 matches from 1.5 seconds after the stop on.
			if(timeDelay <= 3){
				timeDelay = timeDelay + Time.deltaTime;
			}

		
		// Hides the aiming pointer when shooterScript reports the release. hidPointer stops this
		// from running again on later frames.
		if (!hidPointer && shooterScript.buttonRelease2) {
				
				hidPointer=true;
				pointerNew.SetActive(false);
			}
		// Shows the pointer again once the delay rounds to 3 and the target's speed is exactly
		// zero. Setting showedPointer and clearing resetGame stop it from repeating, and movment
		// false lets the camera orbit again.
		if(shooterScript.resetGame && !showedPointer && Mathf.Round(timeDelay) == 3){//insertpointer
							

			if(target.rigidbody.velocity.magnitude <= 1.3f){
				if(target.rigidbody.velocity.magnitude == 0){
					showedPointer = true;
					shooterScript.resetGame = false;
					movment = false;
				
					pointerNew.SetActive(true);
					
				}
			}
		}
		
		// Calculate the current rotation angles
		float wantedHeight = target.position.y + height;

		
		// The yaw is read back from the camera itself. The orbit applied at the end of the
		// previous frame therefore decides where the camera sits now.
		float currentRotationAngle = this.transform.eulerAngles.y;
		float currentHeight = transform.position.y;


			currentHeight = Mathf.Lerp(currentHeight, target.position.y + height, heightDamping * Time.deltaTime);
		
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		Vector3 pos = target.position;
		// With distance 12, height 5 and the target at the origin, yaw 0 places the camera at (0,
		// 5, -12) and yaw 90 at (-12, 5, 0).
		pos -= currentRotation * Vector3.forward * distance;
			pos.y = wantedHeight;
		
				
		transform.position = pos;
		
		// Always look at the target
		transform.LookAt(target);
		
		if(shooterScript.resetGame){
			Debug.Log("Reset");
		}
		
		//camera movement below...
		if(rect.Contains(Input.mousePosition)){
			handler = true;
			blockMyCurser = true;
		}
		else{
			blockMyCurser = false;
		}
		
		// Left mouse drag turns the camera and the temporary pointer together around the vertical
		// axis through the target, 2 degrees per unit of Mouse X. The pointer keeps its place
		// relative to the view.
		if(Input.GetMouseButton(0) && movment == false && blockMyCurser == false){
			transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
			tempPointer.transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
			Debug.Log("down");
		}
		
		//Mobile Controls
		if(Input.touchCount >=1){
			if(movment == false && blockMyCurser == false){
				if(Input.GetTouch(0).phase == TouchPhase.Moved){
					transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
					tempPointer.transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
					Debug.Log("down");
				}
			}
		}
		else {
			transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Horizontal") );
			tempPointer.transform.RotateAround (target.position, Vector3.up, Input.GetAxis("Horizontal") );
		}

		//camera rotation
		transform.eulerAngles = new Vector3(8.269979f, transform.eulerAngles.y, transform.eulerAngles.z);
		
	}
	
}
