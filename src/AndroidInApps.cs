/*
 * Connects the Prime31 Google Play billing plugin so that bought and owned items are saved as
 * PlayerPrefs flags. Start initializes billing, subscribes the handlers and queries the two SKUs.
 * A successful purchase and a successful inventory query both set NoAdsBuy to 1 or
 * TotalLevelsUnlocked to 15. The purchases themselves are started from ButtonActions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class AndroidInApps : MonoBehaviour
{

	public static AndroidInApps obj;

	void Start ()
	{
		// Static handle to the live instance, assigned before anything else in Start.
		obj = this;
		checkLocks ();


		// First, pass the public key to the billing manager
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		GoogleIAB.init (key);

		// Listen for purchase events
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		// Check inventory for any items we already have
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

	
		var skus = new string[] {
			"com.flying.robot.car.noads",
			"com.flying.robot.car.unlocklevels"
		};
		GoogleIAB.queryInventory(skus);
		checkLocks();
	}

	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{	
		if (purchase.productId == "com.flying.robot.car.noads") {
			// Buying NoAds, saving variable
			PlayerPrefs.SetInt("NoAdsBuy", 1);
		}
		if(purchase.productId == "com.flying.robot.car.unlocklevels"){
			// 15 matches the highest unlock check in ButtonActions, so every level button opens.
			PlayerPrefs.SetInt("TotalLevelsUnlocked", 15);
		}
	}
	
	
	void purchaseFailedEvent( string error, int errorCode )
	{
		var skus = new string[] {
			"com.flying.robot.car.noads",
			"com.flying.robot.car.unlocklevels"
		};
		// A failed purchase re-runs the inventory query, so an item the account already owns still
		// reaches queryInventorySucceededEvent and gets its flag.
		GoogleIAB.queryInventory(skus);
	
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}	

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ));
		Utils.logObject( purchases );
		Utils.logObject( skus );	
		// Each owned item sets its flag again; repeating this writes the same fixed values.
		foreach( var item in purchases )
		{
			if (item.productId == "com.flying.robot.car.noads") {
				PlayerPrefs.SetInt("NoAdsBuy",1);
			}
			if (item.productId == "com.flying.robot.car.unlocklevels") {
				PlayerPrefs.SetInt("TotalLevelsUnlocked",15);
			}
		}
	}

	
	void checkLocks(){
	}


}
