using UnityEngine;

/// <summary>
/// Button targets; scene names must match entries in the build settings.
/// </summary>
public class menuscne : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void Play()
	{
		Application.LoadLevel("Sharkselection");
	}
	public void Settings()
	{
		Application.LoadLevel("Settings");
	}
	public void Store()
	{
		Application.LoadLevel("Store");
	}
}
