/*
 * Animates the menu in at Start. The title grows from zero at 0.1 s, store and play rise from y
 * -300 at 0.6 and 0.8 s, and settings drops from y 1000 at 2 s.
 */
using UnityEngine;

public class menuanim : MonoBehaviour {
	public GameObject tittle;
	public GameObject play;
	public GameObject settings;
	public GameObject store;
	// Use this for initialization
	void Start () {
				iTween.ScaleFrom (tittle.gameObject, iTween.Hash ("x", 0, "y", 0,"time",0.5,"delay",0.1,"easeType",iTween.EaseType.spring)); 
				iTween.MoveFrom (play.gameObject, iTween.Hash ("y", -300, "time", 1.5, "delay", 0.8, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (settings.gameObject, iTween.Hash ("y", 1000, "time", 0.5, "delay", 2, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (store.gameObject, iTween.Hash ("y",-300,"time",0.5,"delay",0.6,"easeType",iTween.EaseType.spring)); 


	}
	
	// Update is called once per frame
	void Update () {
	}
}
