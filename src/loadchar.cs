/*
 * Picks a character on click. An object named 01, 02 or 03 stores 0, 1 or 2 as CurrentPlayer in
 * PlayerPrefs, then loads the Game_Green scene; other names do nothing.
 */
using UnityEngine;

public class loadchar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		
		if(gameObject.name == "01")
		{
			PlayerPrefs.SetInt("CurrentPlayer",0);
			Debug.Log("0");
			Application.LoadLevel("Game_Green");
			
		}
		if(gameObject.name == "02")
		{
			PlayerPrefs.SetInt("CurrentPlayer",1);
			Debug.Log("1");
			Application.LoadLevel("Game_Green");
			
		}
		if(gameObject.name == "03")
		{
			PlayerPrefs.SetInt("CurrentPlayer",2);
			Debug.Log("2");
			Application.LoadLevel("Game_Green");
			
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
