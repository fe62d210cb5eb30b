using System.Collections.Generic;
using Prime31;
using UnityEngine;

/// <summary>
/// Handles Google Play billing. At start it asks for owned products, and both a new purchase and an
/// inventory result write the same unlock flags to PlayerPrefs.
/// </summary>
public class AndroidInApps : MonoBehaviour
{   
	/// <summary>
	/// Set in Start to the most recently started instance. It is null before any instance starts.
	/// </summary>
	public static AndroidInApps obj;	
	
	private void Start()
	{
		obj = this;
		checkLocks();

		//Initial setup. Key is unique for each app.
		string key12 = "YOUR_GOOGLE_PLAY_LICENSE_KEY";		
		// The key is passed to init before any inventory query is sent below.
		GoogleIAB.init( key12 );   //<------Here sets the key

		//Catching events and processing them accordingly
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		
		//Inventory is for enabling the app to ask Google for previous purchases of the user using this same Google account. All IDs of non-consumable already bought purchases will be listed here and a boolean flag to indicate they were purchased before using this account
		var skus12 = new string[]{ "com.pelleno.hungryshark.noads", "com.pelleno.hungryshark.unlockalllevels","com.pelleno.hungryshark.unlockallsharks","com.pelleno.hungryshark.unlockalllevelsandsharks" };  //<------ Here sets the IDs&names of the purchases. Four items, all NON-Consumables.
		// Owned products come back through queryInventorySucceededEvent, which reapplies each
		// product's flags.
		GoogleIAB.queryInventory( skus12 );
		checkLocks ();
	}		
	
	
	//Purchase succeeded. Check which one the player bought and act accordingly.
	private void purchaseSucceededEvent( GooglePurchase purchase ) {		
		// Each product ID is checked on its own. The combined pack writes both the level count and
		// shark keys 0 to 3. Buying again just rewrites the same values.
		if(purchase.productId=="com.pelleno.hungryshark.noads")	{PlayerPrefs.SetInt("NoAdsBuy",1);}
		if(purchase.productId=="com.pelleno.hungryshark.unlockalllevels"){ PlayerPrefs.SetInt("UnlockedLevels",50);}
		if(purchase.productId=="com.pelleno.hungryshark.unlockallsharks"){ PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);}
		if(purchase.productId=="com.pelleno.hungryshark.unlockalllevelsandsharks"){PlayerPrefs.SetInt("UnlockedLevels",50); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);}
	}
	
	
	//Purchase failed. Refresh the inventory to pick up anything already owned
	private void purchaseFailedEvent( string error, int errorCode ) {	
		// This list must match the one in Start so that a failed purchase rechecks the same four
		// products.
		string[] skus12 = new string[]{ "com.pelleno.hungryshark.noads", "com.pelleno.hungryshark.unlockalllevels","com.pelleno.hungryshark.unlockallsharks","com.pelleno.hungryshark.unlockalllevelsandsharks" };  //<------ Here sets the IDs&names of the purchases. Four items, all NON-Consumables.
		GoogleIAB.queryInventory( skus12 );
	}
	
	
	private void queryInventoryFailedEvent( string error ) {	}
	
	
	//Found previous successfull purchases, so we inform the app to activate whatever features were unlocked(example: adding a "Remove ads" option in a free app)
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		// Writing an already-set flag leaves it unchanged, so repeating the query on every start
		// or after a failure is idempotent.
		foreach( GooglePurchase purchase in purchases ) 
		{
			if(purchase.productId=="com.pelleno.hungryshark.noads")	{PlayerPrefs.SetInt("NoAdsBuy",1);}
			if(purchase.productId=="com.pelleno.hungryshark.unlockalllevels"){ PlayerPrefs.SetInt("UnlockedLevels",50);}
			if(purchase.productId=="com.pelleno.hungryshark.unlockallsharks"){ PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);}
			if(purchase.productId=="com.pelleno.hungryshark.unlockalllevelsandsharks"){PlayerPrefs.SetInt("UnlockedLevels",50); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1); PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);}
		}
	}

    private void checkLocks()
    {

    }
		
}
