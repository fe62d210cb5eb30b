using UnityEngine;

public class helpobj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Ok()
	{
		Debug.Log("Popup");
		// Needs helppopupani.Start to have run first, or instance is null.
		helppopupani.instance.gameObject.SetActive(false);
	}
}
