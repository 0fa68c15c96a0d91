// Stand-in for the in-app billing plug-in (AndroidPurchases). There is no store: it answers
// unpaid, so no purchase ever completes. Only a test's own call (MarkPurchased) marks one bought.
using System.Collections.Generic;

public class AndroidPurchases
{
    public static AndroidPurchases Instance = new AndroidPurchases();
    public int GoldCoins;
    public static string currentOrderId = "";
    public static bool flgRestore;
    public static string iablog = "";
    public static readonly List<string> requested = new List<string>();
    static readonly HashSet<string> purchased = new HashSet<string>();

    public static void StartInAppBilling() { }
    public static void StopInAppBilling() { }
    /// <summary>The purchase is asked for and never completes.</summary>
    public static void PurchaseItem(string item) { requested.Add(item); }
    public static bool HasPurchased(string item) => purchased.Contains(item);
    public static void Save() { }

    /// <summary>For tests only: the store reports the item bought with this order id.</summary>
    public static void MarkPurchased(string item, string orderId) { purchased.Add(item); currentOrderId = orderId; }
    public static void Reset() { purchased.Clear(); requested.Clear(); currentOrderId = ""; flgRestore = false; Instance = new AndroidPurchases(); }
}
