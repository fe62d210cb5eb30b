/*
 * Glides this object toward whichever of three anchor transforms is the target; the GoTo methods
 * only swap _targetPosi, and Update eases toward it.
 */
using UnityEngine;

public class CameraEffect : MonoBehaviour {
	public static CameraEffect _camPathControl;
	
	public Transform _initialPosi;
	public Transform _storePosi;
	public Transform _themePosi;
	
	public Transform _targetPosi;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		_targetPosi = _initialPosi;	
		_camPathControl = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Covers deltaTime of the remaining gap each frame, about 1/60 at 60 fps, so motion slows
		// near the target and never quite lands.
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,_targetPosi.position,Time.deltaTime * 1);
	}
	
	public void GoToStore()
	{
		_targetPosi = _storePosi;
	}

	public void GoToTheme()
	{
		_targetPosi = _themePosi;
	}
	
	public void GoToMenuFromTheme()
	{
		_targetPosi = _initialPosi;
	}
	
	public void GoToMenuFromStore()
	{
		_targetPosi = _initialPosi;
	}
}
