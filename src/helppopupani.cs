using UnityEngine;

public class helppopupani : MonoBehaviour {
	public GameObject helppopup;
	public static helppopupani instance;
	// Use this for initialization
	void Start () {
		
		// The title grows from zero scale after 0.2 s; "easetype" is spelled in lower case here,
		// unlike the other scripts.
		iTween.ScaleFrom(helppopup, iTween.Hash( "x" ,0, "y", 0, "delay", .2, "easetype", iTween.EaseType.spring));
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
