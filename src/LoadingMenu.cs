using UnityEngine;

public class LoadingMenu : MonoBehaviour {
	public static string Levelname;
	// Use this for initialization
	void Start () {
		// Loads whichever scene the caller stored in Levelname before opening this scene.
		Application.LoadLevel (Levelname);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
