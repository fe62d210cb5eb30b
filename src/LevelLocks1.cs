using UnityEngine;

public class LevelLocks1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("TotalLevelsUnlocked")) {
				PlayerPrefs.SetInt("TotalLevelsUnlocked",1);		
		}
		int Y = PlayerPrefs.GetInt ("TotalLevelsUnlocked");
		for(int m=11;m<=20;m++){		
		GameObject Lock = GameObject.Find("Lock"+m);
		if(Y>=m){Lock.SetActive(false);}
		}
	}
	

}
