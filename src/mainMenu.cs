/*
 * Runs the title menu with immediate-mode GUI. Each OnGUI pass scales a 1280x800 layout to the
 * screen and draws the screen picked by the static ScreenNo: the main buttons, a two-page grid of
 * twenty level tiles, or a full-screen button. A quit dialog is added while IsQuit is set.
 * PlayerPrefs holds the settings: integer keys "music" and "sound" mean on while they are 0, and
 * string keys "2" to "20" unlock levels when they hold "on". An unlocked tile loads its scene by
 * name, and Update maps Escape to going back to the main screen or toggling the dialog.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	/// <summary>
	/// Full-screen picture behind the main buttons; background1 is drawn full-screen behind both
	/// level-grid pages and the quit dialog.
	/// </summary>
	public Texture background;     
	public Texture background1;  
	public Texture levelScreen;  
	/// <summary>
	/// Drawn 50x70 over a locked level's tile in place of its button, 90 right and 20 down from the
	/// tile's corner on most tiles.
	/// </summary>
	public Texture lockScreenTexture;  
	/// <summary>
	/// Tile pictures for levels 1 to 20 in order; the first ten are drawn on grid page 0 and the
	/// rest on page 1, each under its level's button rect.
	/// </summary>
	public Texture levelScreenButtonBackground;
	public Texture levelScreenButtonBackground2;
	public Texture levelScreenButtonBackground3;
	public Texture levelScreenButtonBackground4;
	public Texture levelScreenButtonBackground5;
	public Texture levelScreenButtonBackground6;
	public Texture levelScreenButtonBackground7;
	public Texture levelScreenButtonBackground8;
	public Texture levelScreenButtonBackground9;
	public Texture levelScreenButtonBackground10;
	public Texture levelScreenButtonBackground11;
	public Texture levelScreenButtonBackground12;
	public Texture levelScreenButtonBackground13;
	public Texture levelScreenButtonBackground14;
	public Texture levelScreenButtonBackground15;
	public Texture levelScreenButtonBackground16;
	public Texture levelScreenButtonBackground17;
	public Texture levelScreenButtonBackground18;
	public Texture levelScreenButtonBackground19;
	public Texture levelScreenButtonBackground20;
	/// <summary>
	/// Buttons get their look only from customStyles by fixed index, from 6 up to 41, so the skin
	/// needs at least 42 custom styles or the indexing throws.
	/// </summary>
	public GUISkin skin;
	public Font robotoBoldCondeced;
	/// <summary>
	/// Static, so it keeps its value across scene loads in the same run; when this scene loads
	/// again it opens on whichever screen was last set, such as the level grid after a level was
	/// chosen. 0 is the main screen, 1 the level grid and 4 the full-screen button.
	/// </summary>
	public  static int ScreenNo = 0;
	/// <summary>
	/// Grid page: 0 shows levels 1 to 10 and 1 shows levels 11 to 20. It is not static, so it
	/// starts from its serialized value on each scene load.
	/// </summary>
	public int innerLevel;
	public AudioClip bg_before_start_sound;
	/// <summary>
	/// Played on button clicks only while the "sound" pref is 0.
	/// </summary>
	public AudioClip menu_click_sound;
	/// <summary>
	/// Looping background track, started in Awake and by the music toggle while the "music" pref is
	/// 0.
	/// </summary>
	public AudioClip bdSound;
	public Texture blackPati;
	/// <summary>
	/// Dialog picture drawn over background1 while IsQuit is true.
	/// </summary>
	public Texture quitttt;

	/// <summary>
	/// When true, hides the main screen and shows the quit dialog; toggled by Escape in Update, and
	/// cleared by the dialog's upper button or by opening the level grid.
	/// </summary>
	public bool IsQuit;

	void Start()
	{
		AdsManager.ShowBanner();
	}


	void Awake()  {

		// GetInt returns 0 for a missing key, so music plays on first launch; the toggle writes 1
		// to turn it off.
		if(PlayerPrefs.GetInt("music")==0){
			audio.loop = true;
			audio.clip=bdSound;
			audio.Play();
		}
	}

	void OnGUI() 
	{
		// Maps the 1280x800 layout onto the real screen: on 1920x1200 both factors are 1.5, so a
		// rect at x 950 lands at 1425 px. The axes scale separately, so other aspect ratios
		// stretch the layout.
		Vector3 scale = new Vector3(Screen.width/1280f, Screen.height/800f, 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
		//********************Main Screen**********************************

		if(ScreenNo==0 && !IsQuit){
			// Drawn first because later GUI calls in the same pass paint over it.
			GUI.DrawTexture(new Rect(0
			                         ,0
			                         ,1280
			                         ,800), background);

			if( GUI.Button( new Rect(0
			                         ,0
			                         ,256
			                         ,256), string.Empty, skin.customStyles[40] ) )
			{

			}

			// Right-hand column of 300x100 buttons: this one at y 420, the screen-4 button at y
			// 535 and the music toggle at y 650.
			if( GUI.Button( new Rect(950
			                         ,420
			                         ,300
			                         ,100), string.Empty, skin.customStyles[6] ) )
			{
				// The pref is read at each click rather than cached, so the sound toggle takes
				// effect at once.
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
				}
				// The ScreenNo==1 block below runs later in this same OnGUI pass, so the grid is
				// drawn at once.
				ScreenNo=1;
			}
			// Only one music button is drawn, chosen by the stored pref, so after a click the
			// other style appears on the next pass.
			if(PlayerPrefs.GetInt("music")==0){
			if( GUI.Button( new Rect(950
			                         ,650
			                         ,300
			                         ,100), string.Empty, skin.customStyles[7] ) )
			{
				// Writing 1 keeps music off on later launches too, since Awake only starts it
				// while the key is 0.
				PlayerPrefs.SetInt("music",1);
				audio.Stop();
			}
			}else {
				if( GUI.Button( new Rect(950
				                         ,650
				                         ,300
				                         ,100), string.Empty, skin.customStyles[36] ) )
				{
					// Repeats the Awake setup, so the track starts again from the beginning and
					// loops.
					PlayerPrefs.SetInt("music",0);
					audio.loop = true;
					audio.clip=bdSound;
					audio.Play();
				}
			}
			// This toggle only flips the pref; music is unaffected.
			if(PlayerPrefs.GetInt("sound")==0){
			if( GUI.Button( new Rect(1120
			                         ,70
			                         ,124
			                         ,122), string.Empty, skin.customStyles[8] ) )
			{
				// Writing 1 silences every sound that checks this key, including the shot and hole
				// sounds in shooterScript and nextLevel.
				PlayerPrefs.SetInt("sound",1);
			}
			}else {
				if( GUI.Button( new Rect(1120
				                         ,70
				                         ,124
				                         ,122), string.Empty, skin.customStyles[37] ) )
				{
					PlayerPrefs.SetInt("sound",0);
				}
			}


			if( GUI.Button( new Rect(950
			                         ,535
			                         ,300
			                         ,100), string.Empty, skin.customStyles[9] ) )
			{
				// Screen 4's block also runs later in this same pass, so it is drawn at once.
				ScreenNo=4;
			}


		}
		//********************Main Screen**********************************
		
		
		//********************Level Screen**********************************
		if(ScreenNo==1){
			IsQuit = false;
			// Page 0 lays out two rows of five 169x100 tiles, at x from 170 to 930 in steps of
			// about 190 and at y 250 and 450. Tile pictures come first, then each button or lock
			// icon over the same place. If innerLevel is neither 0 nor 1, no tiles are drawn, only
			// the arrows and the back button.
			if(innerLevel==0){
			GUI.DrawTexture(new Rect(0
			         ,0
			         ,1280
			         ,800), background1);
			GUI.DrawTexture(new Rect(370
			                         ,60
			                         ,535
			                         ,126), levelScreen);
			GUI.DrawTexture(new Rect(170
			                         ,250
			                         ,169
			                         ,100), levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(360
			                         ,250
			                         ,169
			                         ,100), levelScreenButtonBackground2);
			GUI.DrawTexture(new Rect(550
			                         ,250
			                         ,169
			                         ,100), levelScreenButtonBackground3);
			GUI.DrawTexture(new Rect(740
			                         ,250
			                         ,169
			                         ,100), levelScreenButtonBackground4);
			GUI.DrawTexture(new Rect(930
			                         ,250
			                         ,169
			                         ,100), levelScreenButtonBackground5);
			GUI.DrawTexture(new Rect(170
			                         ,450
			                         ,169
			                         ,100), levelScreenButtonBackground6);
			GUI.DrawTexture(new Rect(360
			                         ,450
			                         ,169
			                         ,100), levelScreenButtonBackground7);
			GUI.DrawTexture(new Rect(560
			                         ,450
			                         ,169
			                         ,100), levelScreenButtonBackground8);
			GUI.DrawTexture(new Rect(740
			                         ,450
			                         ,169
			                         ,100), levelScreenButtonBackground9);
			GUI.DrawTexture(new Rect(930
			                         ,450
			                         ,169
			                         ,100), levelScreenButtonBackground10);

			// Level 1 has no unlock check, so it is always playable.
			if( GUI.Button( new Rect(170
			                         ,250
			                         ,169
			                         ,100), string.Empty, skin.customStyles[10] ) )
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
				}
				// Loading by name needs a scene called "level1" in the build settings; the click
				// sound is started just before the scene is replaced.
				Application.LoadLevel("level1");


			}
			// A level is open only while its PlayerPrefs string key, here "2", equals "on".
			// GetString gives an empty string for a missing key, so a fresh install shows the
			// lock. Locked levels get no button at all, so their tiles cannot be clicked.
			if(PlayerPrefs.GetString("2")=="on"){
				if( GUI.Button( new Rect(360
				                         ,250
				                         ,169
				                         ,100), string.Empty, skin.customStyles[11] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level2");


				}
			}else {
				// Lock over level 2's tile: 360+90 = 450 and 250+20 = 270.
				GUI.DrawTexture(new Rect(450
				                         ,270
				                         ,50
				                         ,70), lockScreenTexture);
			}
			
			if(PlayerPrefs.GetString("3")=="on"){
				if( GUI.Button( new Rect(550
				                         ,250
				                         ,169
				                         ,100), string.Empty, skin.customStyles[12] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level3");

				}
			}else {
				GUI.DrawTexture(new Rect(640
				                         ,270
				                         ,50
				                         ,70), lockScreenTexture);
			}

			if(PlayerPrefs.GetString("4")=="on"){
				if( GUI.Button( new Rect(740
				                         ,250
				                         ,169
				                         ,100), string.Empty, skin.customStyles[13] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level4");


				}

			}else {
				GUI.DrawTexture(new Rect(830
				                         ,270
				                         ,50
				                         ,70), lockScreenTexture);
			}
			if(PlayerPrefs.GetString("5")=="on"){
				if( GUI.Button( new Rect(930
				                         ,250
				                         ,169
				                         ,100), string.Empty, skin.customStyles[14] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level5");

				}

			}else {
				GUI.DrawTexture(new Rect(1020
				                         ,270
				                         ,50
				                         ,70), lockScreenTexture);
			}
			if(PlayerPrefs.GetString("6")=="on"){
				if( GUI.Button( new Rect(170
				                         ,450
				                         ,169
				                         ,100), string.Empty, skin.customStyles[15] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level6");


				}

			}else {
				// Second-row locks sit at y 470, 20 below the tiles at 450.
				GUI.DrawTexture(new Rect(260
				                         ,470
				                         ,50
				                         ,70), lockScreenTexture);
			}

			if(PlayerPrefs.GetString("7")=="on"){
				if( GUI.Button( new Rect(360
				                         ,450
				                         ,169
				                         ,100), string.Empty, skin.customStyles[16] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}

					Application.LoadLevel("level7");

				}

			}else {
				GUI.DrawTexture(new Rect(450
				                         ,470
				                         ,50
				                         ,70), lockScreenTexture);
			}

			if(PlayerPrefs.GetString("8")=="on"){
				if( GUI.Button( new Rect(560
				                         ,450
				                         ,169
				                         ,100), string.Empty, skin.customStyles[17] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}

					Application.LoadLevel("level8");

				}

			}else {
				GUI.DrawTexture(new Rect(640
				                         ,470
				                         ,50
				                         ,70), lockScreenTexture);
			}

			if(PlayerPrefs.GetString("9")=="on"){
				if( GUI.Button( new Rect(740
				                         ,450
				                         ,169
				                         ,100), string.Empty, skin.customStyles[18] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}

					Application.LoadLevel("level9");

				}

			}else {
				GUI.DrawTexture(new Rect(830
				                         ,470
				                         ,50
				                         ,70), lockScreenTexture);
			}
			if(PlayerPrefs.GetString("10")=="on"){
				if( GUI.Button( new Rect(930
				                         ,450
				                         ,169
				                         ,100), string.Empty, skin.customStyles[19] ) )
				{
					if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
					}

					Application.LoadLevel("level10");

				}

			}else {
				GUI.DrawTexture(new Rect(1020
				                         ,470
				                         ,50
				                         ,70), lockScreenTexture);
			}

		}

			//********************2ndd screen**********************************
			if(innerLevel==1){
				// Page 1 repeats the page-0 grid for levels 11 to 20 with styles 20 to 29; here
				// even the first tile is gated, by key "11".
				GUI.DrawTexture(new Rect(0
				                         ,0
				                         ,1280
				                         ,800), background1);
				GUI.DrawTexture(new Rect(370
				                         ,60
				                         ,535
				                         ,126), levelScreen);
				GUI.DrawTexture(new Rect(170
				                         ,250
				                         ,169
				                         ,100), levelScreenButtonBackground11);
				GUI.DrawTexture(new Rect(360
				                         ,250
				                         ,169
				                         ,100), levelScreenButtonBackground12);
				GUI.DrawTexture(new Rect(550
				                         ,250
				                         ,169
				                         ,100), levelScreenButtonBackground13);
				GUI.DrawTexture(new Rect(740
				                         ,250
				                         ,169
				                         ,100), levelScreenButtonBackground14);
				GUI.DrawTexture(new Rect(930
				                         ,250
				                         ,169
				                         ,100), levelScreenButtonBackground15);
				GUI.DrawTexture(new Rect(170
				                         ,450
				                         ,169
				                         ,100), levelScreenButtonBackground16);
				GUI.DrawTexture(new Rect(360
				                         ,450
				                         ,169
				                         ,100), levelScreenButtonBackground17);
				GUI.DrawTexture(new Rect(550
				                         ,450
				                         ,169
				                         ,100), levelScreenButtonBackground18);
				GUI.DrawTexture(new Rect(740
				                         ,450
				                         ,169
				                         ,100), levelScreenButtonBackground19);
				GUI.DrawTexture(new Rect(930
				                         ,450
				                         ,169
				                         ,100), levelScreenButtonBackground20);

				if(PlayerPrefs.GetString("11")=="on"){
					if( GUI.Button( new Rect(170
					                         ,250
					                         ,169
					                         ,100), string.Empty, skin.customStyles[20] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level11");


					}}else {
						// Same offsets as page 0: tile 170,250 gets its lock at 260,270.
						GUI.DrawTexture(new Rect(260
						                         ,270
						                         ,50
						                         ,70), lockScreenTexture);
					}
				
				if(PlayerPrefs.GetString("12")=="on"){
					if( GUI.Button( new Rect(360
					                         ,250
					                         ,169
					                         ,100), string.Empty, skin.customStyles[21] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level12");

					}}else {
						GUI.DrawTexture(new Rect(450
						                         ,270
						                         ,50
						                         ,70), lockScreenTexture);
					}
				
				if(PlayerPrefs.GetString("13")=="on"){
					if( GUI.Button( new Rect(550
					                         ,250
					                         ,169
					                         ,100), string.Empty, skin.customStyles[22] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level13");


					}}else {
						GUI.DrawTexture(new Rect(640
						                         ,270
						                         ,50
						                         ,70), lockScreenTexture);
					}
				
				if(PlayerPrefs.GetString("14")=="on"){
					if( GUI.Button( new Rect(740
					                         ,250
					                         ,169
					                         ,100), string.Empty, skin.customStyles[23] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level14");


					}}else {
						GUI.DrawTexture(new Rect(830
						                         ,270
						                         ,50
						                         ,70), lockScreenTexture);
					}
				if(PlayerPrefs.GetString("15")=="on"){
					if( GUI.Button( new Rect(930
					                         ,250
					                         ,169
					                         ,100), string.Empty, skin.customStyles[24] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level15");

					}}else {
						GUI.DrawTexture(new Rect(1020
						                         ,270
						                         ,50
						                         ,70), lockScreenTexture);
					}
				if(PlayerPrefs.GetString("16")=="on"){
					if( GUI.Button( new Rect(170
					                         ,450
					                         ,169
					                         ,100), string.Empty, skin.customStyles[25] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level16");


					}}else {
						GUI.DrawTexture(new Rect(260
						                         ,470
						                         ,50
						                         ,70), lockScreenTexture);
					}
				
				if(PlayerPrefs.GetString("17")=="on"){
					if( GUI.Button( new Rect(360
					                         ,450
					                         ,169
					                         ,100), string.Empty, skin.customStyles[26] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level17");

					}}else {
						GUI.DrawTexture(new Rect(450
						                         ,470
						                         ,50
						                         ,70), lockScreenTexture);
					}

				if(PlayerPrefs.GetString("18")=="on"){
					if( GUI.Button( new Rect(550
					                         ,450
					                         ,169
					                         ,100), string.Empty, skin.customStyles[27] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level18");


					}}else {
						GUI.DrawTexture(new Rect(640
						                         ,470
						                         ,50
						                         ,70), lockScreenTexture);
					}

				if(PlayerPrefs.GetString("19")=="on"){
					if( GUI.Button( new Rect(740
					                         ,450
					                         ,169
					                         ,100), string.Empty, skin.customStyles[28] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level19");

					}}else {
						GUI.DrawTexture(new Rect(830
						                         ,470
						                         ,50
						                         ,70), lockScreenTexture);
					}
				if(PlayerPrefs.GetString("20")=="on"){
					if( GUI.Button( new Rect(930
					                         ,450
					                         ,169
					                         ,100), string.Empty, skin.customStyles[29] ) )
					{
						if(PlayerPrefs.GetInt("sound")==0){
							audio.PlayOneShot(menu_click_sound);
						}

						Application.LoadLevel("level20");

					}}else {
						GUI.DrawTexture(new Rect(1020
						                         ,470
						                         ,50
						                         ,70), lockScreenTexture);
					}
				
			}

			// The arrows are drawn on both pages and only set innerLevel, so the left arrow on
			// page 0 changes nothing. The new page shows from the next pass, since this pass has
			// already drawn the page blocks.
			if( GUI.Button( new Rect(20
			                         ,360
			                         ,120
			                         ,80), string.Empty, skin.customStyles[30] ) )
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
				}
				innerLevel=0;
			}
			if( GUI.Button( new Rect(1120
			                         ,360
			                         ,120
			                         ,80), string.Empty, skin.customStyles[31] ) )
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
				}
				innerLevel=1;
			}
			//********************2ndd screen**********************************
			if( GUI.Button( new Rect(50
			                         ,670
			                         ,200
			                         ,70), string.Empty, skin.customStyles[32] ) )
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
				}
				// Takes effect from the next pass. innerLevel is left as it is, so the grid
				// reopens on the same page.
				ScreenNo=0;
			}
		}
		//********************Level Screen**********************************

		if(ScreenNo==4){
			// Screen 4 is one button covering the whole 1280x800 layout, so a click anywhere
			// returns to the main screen; style 41 supplies everything it shows.
			if( GUI.Button( new Rect(0
			                         ,0
			                         ,1280
			                         ,800), string.Empty, skin.customStyles[41] ) )
			{
				 ScreenNo=0;
			}
		}
		// The dialog is drawn last, in place of the main screen, whose buttons are left out while it
		// shows. On the level grid it never shows, because IsQuit is cleared there.
		if(IsQuit==true){
			GUI.DrawTexture(new Rect(0
			                         ,0
			                         ,1280
			                         ,800), background1);
			GUI.DrawTexture(new Rect(280
			                         ,150
			                         ,748
			                         ,548), quitttt);
			// The lower button at y 540 quits; Application.Quit is ignored when running in the
			// editor.
			if( GUI.Button( new Rect(510
			                         ,540
			                         ,250
			                         ,100), string.Empty, skin.customStyles[38] ) )
			{
				Application.Quit();
				
			}
			if( GUI.Button( new Rect(510
			                         ,400
			                         ,250
			                         ,100), string.Empty, skin.customStyles[39] ) )
			{
				// Clearing the flag brings the main screen's buttons back on the next pass.
				IsQuit = false;
				
			}
			
		}

	}


	void Update(){
		// Escape steps back from the level grid or screen 4 to the main screen without touching
		// IsQuit.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(ScreenNo==1){
				ScreenNo=0;
			}else if(ScreenNo==4){
				ScreenNo=0;
			}
			else{
				// On the main screen, or any other ScreenNo value, Escape opens or closes the
				// dialog, so a second press dismisses it like its upper button.
				IsQuit=!IsQuit;
			}

		}
	}
}
