/*
 * Stand-in for Prime31's Google In-App Billing plugin (GoogleIAB, GoogleIABManager's events,
 * GooglePurchase, GoogleSkuInfo, Prime31.Utils). It always answers unpaid: init raises
 * billingSupportedEvent; queryInventory raises queryInventorySucceededEvent with no owned purchase
 * and a GoogleSkuInfo per asked SKU; purchaseProduct raises purchaseFailedEvent; consumeProduct
 * raises consumePurchaseFailedEvent. No setting, key or call here makes a purchase succeed. Events
 * arrive on the next frame, as the native side's messages do.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;

	public override string ToString () { return "productId: " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public string price = "";

	public override string ToString () { return "productId: " + productId + ", price: " + price; }
}

public static class GoogleIAB
{
	public static void init (string publicKey) { GoogleIABManager.Raise (GoogleIABManager.BillingSupported); }

	public static void queryInventory (string[] skus)
	{
		List<GoogleSkuInfo> found = new List<GoogleSkuInfo> ();
		foreach (string sku in skus) {
			// Unlike the real plugin, which fills each SKU's details from the store, this stub
			// only sets productId, and price stays empty.
			GoogleSkuInfo info = new GoogleSkuInfo ();
			info.productId = sku;
			found.Add (info);
		}
		GoogleIABManager.Raise (() => GoogleIABManager.QueryInventorySucceeded (new List<GooglePurchase> (), found));
	}

	public static void purchaseProduct (string sku)
	{
		GoogleIABManager.Raise (() => GoogleIABManager.PurchaseFailed ("Billing is not available: " + sku, 3));
	}

	public static void consumeProduct (string sku)
	{
		GoogleIABManager.Raise (() => GoogleIABManager.ConsumePurchaseFailed ("Item not owned: " + sku));
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	static readonly Queue<Action> pending = new Queue<Action> ();
	static GoogleIABManager instance;

	internal static void Raise (Action message)
	{
		pending.Enqueue (message);
		if (!instance) {
			instance = new GameObject ("GoogleIABManager").AddComponent<GoogleIABManager> ();
			DontDestroyOnLoad (instance.gameObject);
		}
	}

	internal static void BillingSupported () { if (billingSupportedEvent != null) billingSupportedEvent (); }

	internal static void PurchaseFailed (string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent (error, response); }

	internal static void QueryInventorySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent (purchases, skus);
	}

	internal static void ConsumePurchaseFailed (string error) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent (error); }

	void Update ()
	{
		for (int count = pending.Count; count > 0; count--)
			pending.Dequeue () ();
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject (object obj)
		{
			IEnumerable list = obj as IEnumerable;
			List<string> items = new List<string> ();
			if (list != null && !(obj is string))
				foreach (object item in list)
					items.Add (item.ToString ());
			Debug.Log (list != null && !(obj is string) ? "[" + string.Join (", ", items) + "]" : obj);
		}
	}
}
