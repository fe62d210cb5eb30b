/*
 * While the left button is held over btn_Up or btn_Down, moves this object up or down at _speed
 * units per second.
 */
using UnityEngine;

public class CameraShift : MonoBehaviour {
	public GUITexture btn_Up;
	public GUITexture btn_Down;
	
	public int _speed = 10;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButton(0))
		{
		// The two checks are independent, so overlapping rects would apply both and cancel out.
		if(btn_Up.GetScreenRect().Contains(Input.mousePosition))
			{gameObject.transform.position += new Vector3(0,1,0) * Time.deltaTime * _speed;}
		
		if(btn_Down.GetScreenRect().Contains(Input.mousePosition))
			{gameObject.transform.position -= new Vector3(0,1,0) * Time.deltaTime * _speed;}
		}
	}
}
