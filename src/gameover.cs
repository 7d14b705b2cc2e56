using UnityEngine;

public class gameover : MonoBehaviour {

	public gameover () {}
	
	/// <summary>
	/// Any collision with this object ends the round through the game over check.
	/// </summary>
	void OnCollisionEnter (Collision col)
	{
		cameraScript.GameTime = 1;
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
