/*
 * Springs five objects into view at Start, each over one second, with delays from 0.2 s to 1.6 s.
 */
using UnityEngine;

public class settingsanim : MonoBehaviour {
	public GameObject Home;
	public GameObject Mute;
	public GameObject Store;
	public GameObject Settings;
	public GameObject Title;
	// Use this for initialization
	void Start () {

		// Home, Mute and Store open from zero width and 0.3 height, 0.3 s apart. Title then grows
		// from zero, and Settings from 0.4 width.
		iTween.ScaleFrom(Home, iTween.Hash("x", 0f, "y", 0.3f, "delay", 0.2f, "time", 1f,  "easetype", iTween.EaseType.spring)); 
		iTween.ScaleFrom(Mute, iTween.Hash("x", 0f, "y", 0.3f, "delay", 0.5f, "time", 1f, "easetype", iTween.EaseType.spring));  
		iTween.ScaleFrom(Store, iTween.Hash("x", 0f, "y", 0.3f, "delay", 0.8f, "time", 1f, "easetype", iTween.EaseType.spring)); 
		iTween.ScaleFrom(Title, iTween.Hash("x", 0f, "y", 0f, "delay", 1.2f, "time", 1f,  "easetype", iTween.EaseType.spring));  
		iTween.ScaleFrom(Settings, iTween.Hash("x", 0.4f, "y", 0f, "delay", 1.6f, "time", 1f,  "easetype", iTween.EaseType.spring)); 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
