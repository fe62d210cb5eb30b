/*
 * Animates objects in, then shows an ad. The title scales from zero at 0.6 s, and home, next and
 * more slide in from x -1500 at 1, 1.4 and 1.8 s.
 */
using UnityEngine;

public class winanim : MonoBehaviour {
	public GameObject tittle;
	public GameObject home;
	public GameObject next;
	public GameObject more;
	// Use this for initialization
	void Start () {
			iTween.ScaleFrom(tittle,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeInCubic));
			iTween.MoveFrom(next, iTween.Hash("x",-1500,"delay", 1.4,"easetype", iTween.EaseType.easeInCubic));  
			iTween.MoveFrom(home, iTween.Hash("x",-1500,"delay", 1,"easetype", iTween.EaseType.easeInCubic));  
			iTween.MoveFrom (more, iTween.Hash ("x", -1500, "delay", 1.8,  "easetype", iTween.EaseType.easeInCubic));  
			// Invoke calls showAd by name after 2.5 s, once the last slide has started.
			Invoke("showAd", 2.5f);
	}
	void showAd()
	{
		GameConfigs.mee.ShowAd();
	}
}
