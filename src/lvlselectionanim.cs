/*
 * Runs one staggered spring intro at Start. Each object is scaled from the given size back to its
 * own over one second.
 */
using UnityEngine;

public class lvlselectionanim : MonoBehaviour {
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject Ar;
	public GameObject Lr;
	public GameObject Home;
	public GameObject Store;
	// Use this for initialization
	void Start () {
		iTween.ScaleFrom(Ar, iTween.Hash("x", 0.5, "y", 0, "delay", 1.8f, "time", 1f,  "easetype", iTween.EaseType.spring)); 
		iTween.ScaleFrom(Home, iTween.Hash("x", 0.4, "y", 0, "delay", 2.2f, "time", 1f, "easetype", iTween.EaseType.spring));  
		iTween.ScaleFrom(Lr, iTween.Hash("x", 0.5, "y", 0, "delay", 1.8f, "time", 1f, "easetype", iTween.EaseType.spring)); 
		iTween.ScaleFrom(Store, iTween.Hash("x", 0.4f, "y", 0f, "delay", 2.2f, "time", 1f,  "easetype", iTween.EaseType.spring));  
		// L1 to L3 open from zero width at 0.2, 0.7 and 1.2 s. The arrows follow at 1.8 s, and
		// Home and Store at 2.2 s.
		iTween.ScaleFrom(L1, iTween.Hash("x", 0, "y", 1, "delay", 0.2f, "time", 1f, "easetype", iTween.EaseType.spring)); 
		iTween.ScaleFrom(L2, iTween.Hash("x", 0, "y", 1, "delay", 0.7f, "time", 1f,  "easetype", iTween.EaseType.spring));  
		iTween.ScaleFrom(L3, iTween.Hash("x", 0, "y", 1, "delay", 1.2f, "time", 1f, "easetype", iTween.EaseType.spring)); 
	}
	
	// Update is called once per frame
	void Update () {
	}
}
