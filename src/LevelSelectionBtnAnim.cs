/*
 * Pops the title and home button up from zero scale with a bounce, the home button starting 0.2 s
 * after the title.
 */
using UnityEngine;

public class LevelSelectionBtnAnim : MonoBehaviour {

    public GameObject title;
    public GameObject homebtn;

	// Use this for initialization
	void Start () {
        anim();

	}
    void anim() {
        iTween.ScaleFrom(title, iTween.Hash("x", 0, "y", 0, "delay", 0.2, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        iTween.ScaleFrom(homebtn, iTween.Hash("x", 0, "y", 0, "delay", 0.4, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
    }
}
