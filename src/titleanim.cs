using UnityEngine;

public class titleanim : MonoBehaviour {
	public GameObject title;
	// Use this for initialization
	void Start () {
		// ScaleTo grows the title to 1.5 times its size after 0.3 s, instead of starting from a
		// set scale.
		iTween.ScaleTo(title, iTween.Hash("x", 1.5f, "y", 1.5f,"delay",0.3f,"time", 1f, "easetype", iTween.EaseType.spring));  
	}
	
	// Update is called once per frame
	void Update () {

	}
}
