/*
 * Plays a staggered entry at Start. The title scales from zero at 0.4 s. Then all, home and noads
 * rise from y -300 at 0.9, 1.4 and 2 s, and restore rises from -350 at 2.5 s.
 */
using UnityEngine;

public class storeanim : MonoBehaviour {
	public GameObject tittle;
	public GameObject all;
	public GameObject home;
	public GameObject noads;
	public GameObject restore;
	
	// Use this for initialization
	void Start () {
				iTween.ScaleFrom(tittle.gameObject, iTween.Hash ("x", 0, "y", 0,"time",0.5,"delay",0.4,"easeType",iTween.EaseType.spring)); 
				iTween.MoveFrom (all.gameObject, iTween.Hash ("y", -300, "time", 0.5, "delay", 0.9, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (home.gameObject, iTween.Hash ("y", -300, "time", 0.5, "delay", 1.4, "easeType", iTween.EaseType.spring)); 
				iTween.MoveFrom (noads.gameObject, iTween.Hash ("y", -300,"time",0.5,"delay",2,"easeType",iTween.EaseType.spring)); 
				iTween.MoveFrom (restore.gameObject, iTween.Hash ("y",-350,"time",0.5,"delay",2.5,"easeType",iTween.EaseType.spring)); 
	}
	
	// Update is called once per frame
	void Update () {
	}
}
