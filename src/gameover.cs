/*
 * Any collision with this object fails the round by draining the shared timer.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	void OnCollisionEnter (Collision col)
	{
		cameraScript.GameTime = 1;
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
