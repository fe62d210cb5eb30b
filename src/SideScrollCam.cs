/*
 * Eases the camera toward the object tagged PlayerBody each frame: X always follows, Y follows
 * only while the target is at or above the ground marker, and NoPlayer stops the following.
 */
using UnityEngine;

[System.Serializable]
public class SideScrollCam : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.3f;

	public Transform _surfaceLimit;
	public Transform _groundLimit;

	private Transform thisTransform;	
	/// <summary>
	/// SmoothDamp's per-axis speed, kept between frames so easing stays continuous.
	/// </summary>
	private Vector2 velocity;

	public virtual void  Start (){
		target = GameObject.FindGameObjectWithTag("PlayerBody").transform;
		thisTransform = transform;
	}

	public virtual void  Update (){
		if(target!=null){

			// Side-scrolling的镜头跟随逻辑
			float posX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			Vector3 posTmp = thisTransform.position;
			posTmp.x = posX;
			thisTransform.position = posTmp;
			// Below the ground marker the camera holds its height.
			if(target.position.y >= _groundLimit.position.y){
				float posY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
				posTmp = thisTransform.position;
				posTmp.y = posY;
				thisTransform.position = posTmp;
			}
			
		}
		
		// Runs even without a target, capping height at a fixed level.
		if(transform.position.y > - 0.03f)
		  transform.position = new Vector3 (transform.position.x, 0.007565975f, transform.position.z);
	}
	
	public virtual void  NoPlayer (){
		target = null;
	}
	
}
