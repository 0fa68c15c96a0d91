/*
 * Forwards static calls to AndroidPurchases so other code can run in-app billing and track gold
 * coins. Billing starts in Start and stops in OnDestroy. The coin helpers compare
 * AndroidPurchases.Instance.GoldCoins with GameDataManager.currentHaveCoin, so resetGoldCoin
 * aligns them before hasCoinPurchased checks a purchase.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BillingBehaviour : MonoBehaviour {
	[NonSerialized]
	public static AndroidPurchases Purchases;
	
	// Start is called before the first frame update
	public virtual void Start()
	{
		AndroidPurchases.StartInAppBilling();
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	public static void resetGoldCoin(){
		AndroidPurchases.Instance.GoldCoins = GameDataManager.currentHaveCoin;
	}
	public static void billingCoin( String item){
		AndroidPurchases.PurchaseItem(item);
	}
	
	public static bool hasPurchase( String item){
		return AndroidPurchases.HasPurchased(item);
	}
	
	public static bool hasCoinPurchased( int sum){
		// With GoldCoins 150 and currentHaveCoin 100 the gain is 50, so only sum 50 returns true.
		int achive = AndroidPurchases.Instance.GoldCoins-GameDataManager.currentHaveCoin;
		return (achive == sum);
	}
	
	public static void fluctCoin( int sum){
		AndroidPurchases.Instance.GoldCoins += sum;
		AndroidPurchases.Save();
	}
	public static void resetCoin(){
		AndroidPurchases.Instance.GoldCoins = 0;
		AndroidPurchases.Save();
	}
	
	public static String getOrderId(){
		return AndroidPurchases.currentOrderId;
	}
	
	public static bool isRestore(){
		// The flag is cleared on read, so one set reports true only once.
		if(AndroidPurchases.flgRestore){
			AndroidPurchases.flgRestore=false;
			return true;
		}
		return false;
	}
	
	public static void stopIAB(){
		AndroidPurchases.StopInAppBilling();
	}
	
	public  virtual void OnDestroy(){
		stopIAB();
	}
	public static void setLog(String mes){
		AndroidPurchases.iablog = mes;
	}
	public virtual void Main()
	{
	}
}
