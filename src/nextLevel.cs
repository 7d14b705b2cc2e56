/*
 * Any collision sets the static loadNextLevel to 1, which hides shooterScript's shot controls,
 * zeroes timeAfterhole and plays holeSound if sound is on; Start resets loadNextLevel.
 */
using UnityEngine;

public class nextLevel : MonoBehaviour {
	public GameObject ball;
	public Texture background;
	public static float loadNextLevel = 0.0f;
	public AudioClip holeSound;
	public static float timeAfterhole;

	void  OnCollisionEnter ( Collision col  ){
		loadNextLevel = 1.0f;
		timeAfterhole = 0.0f;
		if(PlayerPrefs.GetInt("sound")==0){
			audio.PlayOneShot(holeSound);
		}
	}
	void  Start (){
		loadNextLevel = 0.0f;
	}
	void OnGUI()
	{
	}
	// Update is called once per frame
	void  Update (){
		
	}
}
