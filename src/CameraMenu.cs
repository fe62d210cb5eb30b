/*
 * Plays a menu intro. Start sends this object along the iTween path MenuCamIn over 10 seconds, and
 * 1.5 seconds later CameraRotate starts a separate 10-second turn to _endCameraRotation's angles,
 * so the turn ends 1.5 seconds after the move.
 */
using UnityEngine;

public class CameraMenu : MonoBehaviour {
	public Transform _endCameraRotation;
	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("name","CameraIntro",
		                                     "path",iTweenPath.GetPath("MenuCamIn"),
		                                     "time",10,
		                                     "easetype",iTween.EaseType.easeOutSine));
		
		Invoke("CameraRotate",1.5f); 
	}
	
	void CameraRotate()
	{
		iTween.RotateTo(gameObject,iTween.Hash("x",_endCameraRotation.eulerAngles.x,
		                                       "y",_endCameraRotation.eulerAngles.y,
		                                       "z",_endCameraRotation.eulerAngles.z,
		                                       "time",10,
		                                       "easetype",iTween.EaseType.easeOutSine));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
