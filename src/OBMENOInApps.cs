/*
 * Holds the store key and the SKU list, and turns a consumed purchase into stored rewards. Other
 * scripts reach it through a lazily cached Instance.
 */
using UnityEngine;
using Prime31;

public class OBMENOInApps:MonoBehaviour
{
	
	public string[] allSkus;
	
	public string key;
	
	
	private  static OBMENOInApps _instance;
	public static OBMENOInApps Instance {
		get {
			// FindObjectOfType runs only while nothing is cached, so a scene without this
			// component yields null.
			if (_instance == null)
				_instance =  FindObjectOfType (typeof(OBMENOInApps)) as OBMENOInApps;
			return _instance;
		}
	}
	
	/// <summary>
	/// Compares productId with allSkus in index order, and the first match wins, so the order of
	/// the array decides each reward. Index 0 sets the no-ads flag and index 1 sets four level
	/// counters to 5. Index 2 marks trucks 2 to 5 unlocked, and index 3 does both of those.
	/// </summary>
	public void  purchaseSucessEvent (GooglePurchase purchase)
	{
		Debug.Log ("Purchased successfully");
		if (purchase.productId == allSkus[0])
		{
			PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		}
		else 
		if (purchase.productId == allSkus[1])
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_2, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_3, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_4, 5);
		}
		else 
		if (purchase.productId == allSkus[2])
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked ,"true");
		}
		else 
		if (purchase.productId == allSkus[3]) 
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_2, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_3, 5);
			PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_4, 5);
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked ,"true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked ,"true");
		}else if(purchase.productId == allSkus[4]){

		}else if(purchase.productId == allSkus[5]){
		
		}else if(purchase.productId == allSkus[6]){
		
		}else if(purchase.productId == allSkus[7]){
			
		}else if(purchase.productId == allSkus[8]){
			
		}
		
		
		
	}
	
	
	
}
