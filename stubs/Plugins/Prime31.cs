// Stand-in of the Prime31 Google Play billing and AdMob plug-ins: nothing is sold and no ad is
// fetched. It answers unpaid: a product is owned only when a test's own call puts its SKU in
// GoogleIAB.ownedSkusSetByTestsOnly. Written from its callers in this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() => "GooglePurchase " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() => "GoogleSkuInfo " + productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
#pragma warning disable 67 // raised by the real store only
		public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore 67

		internal static void PurchaseSucceeded(GooglePurchase p) => purchaseSucceededEvent?.Invoke(p);
		internal static void PurchaseFailed(string message, int code) => purchaseFailedEvent?.Invoke(message, code);
		internal static void InventorySucceeded(List<GooglePurchase> p, List<GoogleSkuInfo> s) => queryInventorySucceededEvent?.Invoke(p, s);
	}

	public static class GoogleIAB
	{
		/// <summary>For tests only: the SKUs that count as bought. No start, setting or example fills it.</summary>
		public static readonly HashSet<string> ownedSkusSetByTestsOnly = new HashSet<string>();

		public static void init(string publicKey) => Debug.Log("GoogleIAB.init");

		public static void queryInventory(string[] skus) => GoogleIABManager.InventorySucceeded(
			skus.Where(ownedSkusSetByTestsOnly.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
			skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());

		public static void purchaseProduct(string sku)
		{
			if (ownedSkusSetByTestsOnly.Contains(sku))
				GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
			else
				GoogleIABManager.PurchaseFailed("not bought: " + sku, 1);
		}
	}

	public static class Utils
	{
		/// <summary>Logs the object, a list item by item.</summary>
		public static void logObject(object obj)
		{
			if (obj is IEnumerable list && !(obj is string))
				foreach (object item in list)
					Debug.Log(item);
			else
				Debug.Log(obj);
		}
	}

	public static class AdMobAndroid
	{
		static bool ready;

		public static void requestInterstital(string adUnitId)
		{
			Debug.Log("AdMob interstitial requested");
			ready = true;
		}

		public static bool isInterstitalReady() => ready;

		public static void displayInterstital()
		{
			Debug.Log("AdMob interstitial shown");
			ready = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Stand-in of Unity Ads: shows nothing, logs.</summary>
	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			Debug.Log("Advertisement.Initialize " + gameId);
			isInitialized = true;
		}

		public static void Show() => Debug.Log("Advertisement shown");
	}
}
