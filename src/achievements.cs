/*
 * Toggles four achievement objects. They start hidden, and each ChangeButton call alternately
 * shows them, dropping them in with staggered bounces, or hides them again.
 */
using UnityEngine;

public class achievements : MonoBehaviour {
	public GameObject mainBtn;
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	/// <summary>
	/// Starts at 1, so the first call makes it 2, which is even and shows the objects; the second
	/// call hides them.
	/// </summary>
	private int Counter = 1;
	// Use this for initialization
	void Start () {
		one.gameObject.SetActive(false);
		two.gameObject.SetActive(false);
		three.gameObject.SetActive(false);
		four.gameObject.SetActive(false);
	
	}
	public void ChangeButton()

	{ // display

		Counter=Counter+1;
		if(Counter%2==0)
		{
			one.gameObject.SetActive(true);
			two.gameObject.SetActive(true);
			three.gameObject.SetActive(true);
			four.gameObject.SetActive(true);
			// MoveFrom starts each object at the given y and moves it to its own position. Delays
			// of 0, 0.1, 0.2 and 0.3 s stagger the four objects.
			iTween.MoveFrom(one.gameObject,iTween.Hash("y", 1075, "time", 0.5, "delay", 0, "easeType", iTween.EaseType.easeInBounce));
			iTween.MoveFrom(two.gameObject,iTween.Hash("y",1000,"time",.5, "delay", .1, "easeType",iTween.EaseType.easeInBounce));
			iTween.MoveFrom(three.gameObject,iTween.Hash("y",1000,"time",.5, "delay", .2, "easeType",iTween.EaseType.easeInBounce));
			iTween.MoveFrom(four.gameObject,iTween.Hash("y",1000,"time",.5, "delay", .3, "easeType",iTween.EaseType.easeInBounce));
		}

		else
		{
			one.gameObject.SetActive(false);
			two.gameObject.SetActive(false);
			three.gameObject.SetActive(false);
			four.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
