// Stand-in for the Prime31 Google billing plug-in (GoogleIAB, GoogleIABManager's events,
// GooglePurchase, GoogleSkuInfo, Utils.logObject): a billing stand-in that answers unpaid. init and
// queryInventory answer at once (nothing owned; the queried ids, with no prices); purchaseProduct
// fails. Only a test's own call to markPaidForTest makes a product paid; no start, setting or host
// command calls it.
using System;
using System.Collections;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void Supported ()
	{
		billingSupportedEvent?.Invoke ();
	}

	internal static void Inventory (List<GooglePurchase> owned, List<GoogleSkuInfo> skus)
	{
		queryInventorySucceededEvent?.Invoke (owned, skus);
	}

	internal static void Purchased (GooglePurchase purchase)
	{
		purchaseSucceededEvent?.Invoke (purchase);
	}

	internal static void PurchaseFailed (string error, int response)
	{
		purchaseFailedEvent?.Invoke (error, response);
	}

	internal static void Consumed (GooglePurchase purchase)
	{
		consumePurchaseSucceededEvent?.Invoke (purchase);
	}

	internal static void ConsumeFailed (string error)
	{
		consumePurchaseFailedEvent?.Invoke (error);
	}
}

public static class GoogleIAB
{
	static readonly HashSet<string> paid = new HashSet<string> ();

	/// <summary>The products asked for, in order, for a test to read.</summary>
	public static readonly List<string> Asked = new List<string> ();

	/// <summary>For tests only: the next purchase of this product goes through.</summary>
	public static void markPaidForTest (string sku)
	{
		paid.Add (sku);
	}

	public static void init (string publicKey)
	{
		GoogleIABManager.Supported ();
	}

	public static void queryInventory (string[] skus)
	{
		List<GoogleSkuInfo> info = new List<GoogleSkuInfo> ();
		foreach (string sku in skus)
			info.Add (new GoogleSkuInfo { productId = sku, price = "" });
		GoogleIABManager.Inventory (new List<GooglePurchase> (), info);
	}

	public static void purchaseProduct (string sku)
	{
		Asked.Add (sku);
		if (paid.Contains (sku))
			GoogleIABManager.Purchased (new GooglePurchase { productId = sku });
		else
			GoogleIABManager.PurchaseFailed ("billing stand-in: " + sku + " not paid", 1);
	}

	public static void consumeProduct (string sku)
	{
		if (paid.Remove (sku))
			GoogleIABManager.Consumed (new GooglePurchase { productId = sku });
		else
			GoogleIABManager.ConsumeFailed ("billing stand-in: " + sku + " not owned");
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject (object obj)
		{
			List<string> items = new List<string> ();
			foreach (object item in (IEnumerable)obj)
				items.Add (item is GoogleSkuInfo sku ? sku.productId : item is GooglePurchase p ? p.productId : item.ToString ());
			Console.WriteLine ("[" + string.Join (", ", items) + "]");
		}
	}
}
