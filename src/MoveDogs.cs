/*
 * Runs three dogs linearly to world z -180 over 4, 3.5 and 5 s, then at 4 s deactivates all of
 * them and the cave model. Dog3's tween takes 5 s, so Dog3 is hidden about a second before it
 * arrives.
 */
using UnityEngine;

public class MoveDogs : MonoBehaviour {

    public GameObject Dog1;
    public GameObject Dog2;
    public GameObject Dog3;
    public GameObject caveModel;
	// Use this for initialization
	void Start () {
        iTween.MoveTo(Dog1.gameObject, iTween.Hash("z", -180, "time", 4, "delay", 0, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(Dog2.gameObject, iTween.Hash("z", -180, "time", 3.5, "delay", 0, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(Dog3.gameObject, iTween.Hash("z", -180, "time", 5, "delay", 0, "easeType", iTween.EaseType.linear));
        Invoke("dogsHide",4);
	}
    void dogsHide() {
        Dog1.gameObject.SetActive(false);
        Dog2.gameObject.SetActive(false);
        Dog3.gameObject.SetActive(false);
        caveModel.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update () 
    {
	
	}
}
