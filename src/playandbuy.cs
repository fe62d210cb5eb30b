using UnityEngine;

/// <summary>
/// Has no behaviour in its Start or Update.
/// </summary>
public class playandbuy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
