/*
 * Orbits this object around target's vertical axis during touch drags, by twice Mouse X, while
 * cameraScript's movment and blockMyCurser are false.
 */
using UnityEngine;

public class movingScript : MonoBehaviour {
	
	public Transform target;
	float speed = 5.0f;

	void  Start (){
	
	}
	
	void  Update ()
	{
		if( Input.GetMouseButton(0) && cameraScript.movment==false && cameraScript.blockMyCurser==false)
		{
			if(Input.touchCount >=1 && Input.GetTouch(0).phase==TouchPhase.Moved){
				transform.RotateAround (target.position, Vector3.up, Input.GetAxis ("Mouse X") * 2);
			}
		}
	}
}
