/*
 * Drives store billing through the GoogleIAB plugin. Start initialises the plugin with the key
 * from the OBMENOInApps instance, hooks the plugin's events, and queries inventory for the listed
 * SKUs. Successful purchases and owned items found by the query are both consumed. Only a
 * successful consume passes the purchase to OBMENOInApps for its reward, so a grant always flows
 * from purchase to consume to reward.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class OBMENOInAppManager : MonoBehaviour
{

	/// <summary>
	/// Holds the SKU details from the latest successful inventory query, and stays null until one
	/// arrives.
	/// </summary>
	public static  List<GoogleSkuInfo> storeProducts;

	void  Start ()
	{
		if (!string.IsNullOrEmpty (OBMENOInApps.Instance.key)) {
			GoogleIAB.init (OBMENOInApps.Instance.key);
		}

	
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		GoogleIAB.queryInventory (OBMENOInApps.Instance.allSkus);
		print ("InApp initialize the store");
		
				
	}
	void  billingSupportedEvent ()
	{
		Debug.Log ("InApp billingSupportedEvent");
	}
	void  billingNotSupportedEvent (string error)
	{
		Debug.Log ("InApp billingNotSupportedEvent: " + error);
	}
	void  purchaseSucceededEvent (GooglePurchase purchase)
	{
		Debug.Log ("InApp purchased Item=" + purchase.productId);
		
		GoogleIAB.consumeProduct (purchase.productId);
	}
	void  purchaseFailedEvent (string error, int response)
	{
		Debug.Log ("purchaseFailedEvent: " + error + ", response: " + response);		
		// Re-querying after a failure lets an item that is owned but not yet consumed reach the
		// consume step through the inventory handler.
		GoogleIAB.queryInventory (OBMENOInApps.Instance.allSkus);
	}
	void  queryInventoryFailedEvent (string error)
	{
	}
	void  queryInventorySucceededEvent (List<GooglePurchase> purchases,List<GoogleSkuInfo> skus)
	{
		storeProducts = (List<GoogleSkuInfo>)skus;
		Debug.Log (string.Format ("queryInventorySucceededEvent.=="));
		Utils.logObject (purchases);
		Utils.logObject (skus);
		// Each owned purchase is consumed here, which raises consumePurchaseSucceededEvent and so
		// grants its reward.
		foreach(GooglePurchase purchase in purchases){
			Debug.Log("InApp found owned Item Warning..###"+purchase.productId);
			GoogleIAB.consumeProduct (purchase.productId);
		}
		
		foreach(GoogleSkuInfo skud in skus){
			Debug.Log("InApp found items and price ="+skud.price);
		}
		
	}
	void  consumePurchaseSucceededEvent (GooglePurchase purchase)
	{
		Debug.Log ("consumePurchaseSucceededEvent: " + purchase.productId);
		OBMENOInApps.Instance.purchaseSucessEvent (purchase);
	}
	void  consumePurchaseFailedEvent (string error)
	{
		Debug.Log ("consumePurchaseFailedEvent: " + error);
	}
	

}
