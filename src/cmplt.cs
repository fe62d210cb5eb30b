using UnityEngine;

public class cmplt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only a collider tagged "Cmpt" loads the settings scene; every other hit just logs.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		Debug.Log("Error...");
		if(collision.gameObject.tag=="Cmpt")
		{
			Application.LoadLevel("SettingsPage");
		}

	}
}
