/*
 * Plays a staggered entry once at Start. The title springs up from zero scale at 0.4 s. Then
 * retry, home and more rise from below at 0.9, 1.4 and 2.5 s.
 */
using UnityEngine;

public class failanim : MonoBehaviour {
	public GameObject tittle;
	public GameObject retry;
	public GameObject home;
	public GameObject more;
	
	// Use this for initialization
	void Start () {

				iTween.ScaleFrom (tittle.gameObject, iTween.Hash ("x", 0, "y", 0,"time",0.5,"delay",0.4,"easeType",iTween.EaseType.spring)); 
				iTween.MoveFrom (retry.gameObject, iTween.Hash ("y", -300, "time", 0.5, "delay", 0.9, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (home.gameObject, iTween.Hash ("y", -300, "time", 0.5, "delay", 1.4, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (more.gameObject, iTween.Hash ("y",-350,"time",0.5,"delay",2.5,"easeType",iTween.EaseType.spring));  
	}
	
	// Update is called once per frame
	void Update () {
	}
}
