// Stand-in for Prime31's Google In-App Billing plugin: the store answers at once and no purchase is paid; the inventory
// lists as owned what a paid purchase (a test's own) bought in this process and was not consumed.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
	public string orderId;
	public string purchaseToken;
}

public class GoogleSkuInfo
{
	public string productId;
	public string title;
	public string price;
	public string description;
}

public static class GoogleIAB
{
	// The store listing: one price text per product id.
	static readonly Dictionary<string, string> listing = new Dictionary<string, string>();
	static bool nextPurchasePaid;
	static List<GooglePurchase> owned = new List<GooglePurchase>();

	static GoogleIAB()
	{
		List("0.99 EUR", "sb12014", "sb12014b", "sgpp2014", "sgpp2014b", "igac2014", "igac2014b", "igz2014", "igz2014b", "igps", "igpsb");
		List("1.99 EUR", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "igac2t2014", "igac2t2014b", "igz2014t2", "igz2014t2b", "igps2t", "igps2tb", "ulabra2015", "ulshad2015", "uljugg2015");
		List("2.99 EUR", "gdd2014", "gdd2014b", "igac3t2014", "igac3t2014b", "igz2014t3", "igz2014t3b", "igps3t", "igps3tb");
		List("4.99 EUR", "pgpp2014", "pgpp2014b");
		List("9.99 EUR", "mgpp2014", "mgpp2014b");
		List("19.99 EUR", "oggp2014", "oggp2014b");
	}

	static void List(string price, params string[] skus)
	{
		foreach (string sku in skus) listing[sku] = price;
	}

	// Only tests call this: the next purchase succeeds.
	public static void SetNextPurchasePaid(bool paid) { nextPurchasePaid = paid; }

	/// <summary>
	/// The public key is ignored and billing is reported as supported on every call; with the real
	/// plugin, the answer depends on the device and its store.
	/// </summary>
	public static void init(string publicKey) { GoogleIABManager.billingSupported(); }

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus) {
			string price;
			if (listing.TryGetValue(sku, out price))
				infos.Add(new GoogleSkuInfo { productId = sku, title = sku, price = price, description = "" });
		}
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(owned), infos);
	}

	public static void purchaseProduct(string sku)
	{
		if (nextPurchasePaid) {
			nextPurchasePaid = false;
			GooglePurchase purchase = new GooglePurchase { productId = sku, orderId = "order." + sku, purchaseToken = "token." + sku };
			owned.Add(purchase);
			GoogleIABManager.purchaseSucceeded(purchase);
		} else {
			GoogleIABManager.purchaseFailed("canceled");
		}
	}

	/// <summary>
	/// This reports success even for a product that was never bought or was already consumed; the
	/// real store rejects that, and consumePurchaseFailedEvent fires instead.
	/// </summary>
	public static void consumeProduct(string sku)
	{
		owned.RemoveAll(p => p.productId == sku);
		GoogleIABManager.consumePurchaseSucceeded(new GooglePurchase { productId = sku, orderId = "order." + sku, purchaseToken = "token." + sku });
	}
}

public class GoogleIABManager : Prime31.AbstractManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void billingSupported() { billingSupportedEvent?.Invoke(); }
	internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(purchases, skus); }
	internal static void purchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
	internal static void purchaseFailed(string error) { purchaseFailedEvent?.Invoke(error); }
	internal static void consumePurchaseSucceeded(GooglePurchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
}
