/*
 * Plays the main menu's entrance: the title scales up from zero while the play, store and settings
 * buttons slide in from local x -1500, starting at 0.6, 1 and 1.4 s. An ad is then requested
 * through GameConfigs.mee at 2.5 s, after every slide has begun.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public GameObject title;
    public GameObject playbtn;
    public GameObject settingsbtn;
    public GameObject store;
	// Use this for initialization
	void Start () {
	
        iTween.ScaleFrom(title, iTween.Hash("x", 0, "y", 0, "delay", 0.2, "easetype", iTween.EaseType.easeInCubic));
        iTween.MoveFrom(store, iTween.Hash("x", -1500, "delay", 1, "easetype", iTween.EaseType.easeInCubic,"islocal",true));
        iTween.MoveFrom(playbtn, iTween.Hash("x", -1500, "delay", 0.6, "easetype", iTween.EaseType.easeInCubic,"islocal",true));
        iTween.MoveFrom(settingsbtn, iTween.Hash("x", -1500, "delay", 1.4, "easetype", iTween.EaseType.easeInCubic,"islocal",true));
        Invoke("showAd", 2.5f);
	}


    private void showAd() {
        GameConfigs.mee.ShowAd();

    }
}
