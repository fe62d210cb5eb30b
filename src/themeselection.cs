using UnityEngine;

/// <summary>
/// Loads theme scenes by name.
/// </summary>
public class themeselection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void theme1()
	{
		Application.LoadLevel("Theme01");
	}
	public void theme2()
	{
		Application.LoadLevel("Theme02");
	}
}
