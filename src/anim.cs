using UnityEngine;

/// <summary>
/// Start stores the static instance, so anim.instance is null until Start has run.
/// </summary>
public class anim : MonoBehaviour {
	public GameObject Popup;
	public static anim instance;
	// Use this for initialization
	void Start () {
	instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
