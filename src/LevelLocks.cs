/*
 * Hides the Lock2 to Lock10 objects for levels the saved unlock count reaches, first saving a
 * count of 1 when none exists.
 */
using UnityEngine;

public class LevelLocks : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("TotalLevelsUnlocked")) {
				PlayerPrefs.SetInt("TotalLevelsUnlocked",1);		
		}
		int unlockedLevels = PlayerPrefs.GetInt ("TotalLevelsUnlocked");
		for(int m=2;m<=10;m++){		
		GameObject levelLock = GameObject.Find("Lock"+m);
		if(unlockedLevels>=m){levelLock.SetActive(false);}
		}
	}
	

}
