using UnityEngine;

public class menuscript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	public void Play()
	{
		// LoadingMenu.Levelname must be set before the Loading scene starts, since that scene reads it
		// to know which level to load next.
		LoadingMenu.Levelname= "SelectCharacter";
		Application.LoadLevel("Loading");
	}
	public void Settings()
	{
		Application.LoadLevel("SettingsPage");
	}
	public void Store()
	{
		Application.LoadLevel("Store");
	}
	public void More()
	{
		Debug.Log("More...");
	}
	public void Retry()
	{
		LoadingMenu.Levelname= "gameWorking";
		Application.LoadLevel("Loading");
	}
	public void Home()
	{
		LoadingMenu.Levelname= "MenuPage";
		
		Application.LoadLevel("Loading");
	}
	public void Unlockall()
	{ 
		Debug.Log("unlockall...");
	}
	public void Noads()
	{ 
		Debug.Log("Noads...");
	}
	public void Restore()
	{ 
		Debug.Log("restore...");
	}
}
