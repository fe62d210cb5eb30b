using UnityEngine;

public class winscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Scene names must be present in the build settings.
	/// </summary>
	public void Next()
	{
		Application.LoadLevel("LevelSelectionMain");
	}
	public void Home()
	{
		Application.LoadLevel("Menu");
	}
	public void More()
	{
		Debug.Log("more..");
	}
}
