/*
 * Hides the lock objects Lock2 through Lock6 according to the stored count of unlocked trucks. A
 * count of n hides locks 2 to n, and Lock1 is never touched.
 */
using UnityEngine;

public class TruckLocks : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The checks are cumulative: with TotalTrucksUnlocked at 4, Lock2, Lock3 and Lock4 are
        // hidden. An unset key reads as 0 and hides none.
        if (PlayerPrefs.GetInt("TotalTrucksUnlocked")>=2){

            GameObject mylock = GameObject.Find("Lock2");
            mylock.SetActive(false);

        }

        if (PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 3)
        {

            GameObject mylock = GameObject.Find("Lock3");
            mylock.SetActive(false);

        }

        if (PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 4)
        {

            GameObject mylock = GameObject.Find("Lock4");
            mylock.SetActive(false);

        }

        if (PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 5)
        {

            GameObject mylock = GameObject.Find("Lock5");
            mylock.SetActive(false);

        }

        if (PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 6)
        {

            GameObject mylock = GameObject.Find("Lock6");
            mylock.SetActive(false);

        }

	}
	
	// Update is called once per frame
	void Update () {

	}
}
