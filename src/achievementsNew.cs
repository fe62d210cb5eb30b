/*
 * Toggles a small menu of three buttons on a backing panel, alternating on each ChangeButton call.
 * Opening shows the buttons, grows the panel and then scales the buttons up one after another.
 * Closing shrinks the buttons to zero in reverse order before the panel collapses to zero height.
 */
using UnityEngine;


public class achievementsNew : MonoBehaviour {

	public GameObject mainBtn;
	public GameObject More;
	public GameObject Rate;
	public GameObject Share;
	public GameObject Patch;
	/// <summary>
	/// The counter starts odd, so the first ChangeButton call makes it 2 and opens the menu, and
	/// the second makes it 3 and closes it.
	/// </summary>
	private int Counter = 1;

	// Use this for initialization
	void Start () {
	    More.gameObject.SetActive(false);
		Rate.gameObject.SetActive(false);
		Share.gameObject.SetActive(false);
	}
	

	public void ChangeButton()
	{
		Counter++;
		if (Counter % 2 == 0)
		{
			
			More.gameObject.SetActive(true);
			Rate.gameObject.SetActive(true);
			Share.gameObject.SetActive(true);
		
			iTween.ScaleTo(Patch.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5, "delay", 0.1, "easeType", iTween.EaseType.easeOutSine));
			// The buttons grow with delays of 0.2, 0.35 and 0.5 seconds, so they appear one after
			// another after the panel.
			iTween.ScaleTo(More.gameObject, iTween.Hash("x", 0.33, "y", 0.33, "time", 0.5, "delay", 0.2, "easeType", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Rate.gameObject, iTween.Hash("x", 0.33, "y", 0.33, "time", 0.5, "delay", 0.35, "easeType", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Share.gameObject, iTween.Hash("x", 0.33, "y", 0.33, "time", 0.5, "delay", 0.50, "easeType", iTween.EaseType.easeOutSine));

			
		}
		else
		{
			// Closing only scales the buttons to zero and never deactivates them. The delays run
			// 0.1, 0.25, 0.4 and then 0.5 for the panel, so Share shrinks first and Patch last.
			iTween.ScaleTo(Patch.gameObject, iTween.Hash("x", 1, "y", 0, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(More.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.4, "easeType", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Rate.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.25, "easeType", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Share.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.10, "easeType", iTween.EaseType.easeOutSine));
		}

	}

	// Update is called once per frame
	void Update () {

	}


}
