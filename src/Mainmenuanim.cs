/*
 * Plays a staggered spring scale-in of the seven main menu buttons once, when the scene starts.
 */
using UnityEngine;

public class Mainmenuanim : MonoBehaviour {
//Play, Settings, Share, Store, Rate, Achievements and Leaderboard buttons
	public GameObject Play;
	public GameObject Set;
	public GameObject Share;
	public GameObject Store;
	public GameObject Rate;
	public GameObject Ach;
	public GameObject Lb;
	// Use this for initialization
	void Start () {
		// Delays run from 0.2 s for Play to 1.9 s for Lb. The top four buttons grow from zero
		// width and 0.4 height, and the last three grow from 0.35 width and zero height.
		iTween.ScaleFrom(Play, iTween.Hash("x",0f, "y", .4f , "delay", 0.2f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Set, iTween.Hash("x",0f, "y", .4f  , "delay", 0.7f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Share, iTween.Hash("x",0f, "y", .4f  , "delay", 0.9f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Store, iTween.Hash("x",0f, "y", .4f  , "delay", 1.1f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Rate, iTween.Hash("x",.35f, "y", 0f  , "delay", 1.5f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Ach, iTween.Hash("x",.35f, "y", 0f  , "delay", 1.7f,"time",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(Lb, iTween.Hash("x",.35f, "y", 0f  , "delay", 1.9f,"time",1f,"easetype", iTween.EaseType.spring));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
