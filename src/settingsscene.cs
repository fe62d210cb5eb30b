using UnityEngine;

public class settingsscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void More()
	{
		// Relies on GameConfigs.mee already existing in the loaded scenes.
		GameConfigs.mee.ShowMoreGames();
		Debug.Log("more");
	}
	public void Home()
	{
		Application.LoadLevel("Menu");
	}
}
