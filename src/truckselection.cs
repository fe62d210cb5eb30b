/*
 * On click, stores the chosen truck's index as TruckID and loads Theme01. t1 is always open, while
 * tN needs TotalTrucksUnlocked to be at least N.
 */
using UnityEngine;

public class truckselection : MonoBehaviour {

	void OnMouseDown()
	{

		
		if(gameObject.name == "t1")
		{
			
			PlayerPrefs.SetInt("TruckID",0);
			Debug.Log("1");
			
			Application.LoadLevel("Theme01");
			
		}

		// PlayerPrefs.GetInt returns 0 for a missing key, so until TotalTrucksUnlocked is saved
		// only t1 responds. A click on a locked truck does nothing.
		if(PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 2 && gameObject.name == "t2")
		{
			PlayerPrefs.SetInt("TruckID",1);
			Debug.Log("2");
			Application.LoadLevel("Theme01");

		}
		if(PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 3 && gameObject.name == "t3"){
			PlayerPrefs.SetInt("TruckID",2);
			Debug.Log("3");
			Application.LoadLevel("Theme01");
			
		}
		if(PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 4 && gameObject.name == "t4"){
			PlayerPrefs.SetInt("TruckID",3);
			Debug.Log("4");
			Application.LoadLevel("Theme01");
		}
		if(PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 5 && gameObject.name == "t5"){
			PlayerPrefs.SetInt("TruckID",4);
			Debug.Log("5");
			Application.LoadLevel("Theme01");
		}
		if(PlayerPrefs.GetInt("TotalTrucksUnlocked") >= 6 && gameObject.name == "t6"){
			PlayerPrefs.SetInt("TruckID",5);
			Debug.Log("6");
			Application.LoadLevel("Theme01");
		}
	}
}
