/*
 * Handles store screen buttons. Home loads Menu, and each purchase button passes a fixed product
 * ID to GoogleIAB.purchaseProduct from the Prime31 plugin. Restore only logs.
 */
using UnityEngine;
using Prime31;

public class storescene : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Home()
	{
		Application.LoadLevel("Menu");
	}
	public void Noads()
	{ 
		// This class only starts the purchase and does not handle its result.
		GoogleIAB.purchaseProduct ("com.pelleno.hungryshark.noads");
		Debug.Log("Noads..");
	}
	public void Restore()
	{ 
		Debug.Log("restore..");
	}
	public void unlockall()
	{ 
		GoogleIAB.purchaseProduct("com.pelleno.hungryshark.unlockalllevelsandsharks");
		Debug.Log("all..");
	}

	public void unlocklevels()
	{ 
		GoogleIAB.purchaseProduct("com.pelleno.hungryshark.unlockalllevels");
		Debug.Log("alllevels..");
	}
	public void unlocksharks()
	{ 
		GoogleIAB.purchaseProduct("com.pelleno.hungryshark.unlockallsharks");
		Debug.Log("allsharks..");
	}
}
