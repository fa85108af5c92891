/*
 * Connects the game to Google Play billing through GoogleIAB's static events. Start calls init,
 * and a billingSupported answer sends an inventory query for every id in ItemList. A successful
 * query fills the static price strings through SetPrice, records the ids in Value and passes each
 * owned purchase to Give. Give turns a purchase into rewards in GameMemory, saves, and consumes
 * repeatable items. Purchase success and failure, and a query answer that arrives while Await is
 * set, all end in EndPurchase, which clears Await and closes the purchase state of whichever menus
 * are assigned.
 */
using UnityEngine;
using System.Collections.Generic;

//Google Play in-app billing: prices of the store items, purchases and what they give.

public class AndroidBuy : MonoBehaviour {

	public GUIMaster MasterMenu;
	public GUINGUIMENU GNM;
	public GUINGUIGAME GNG;

	/// <summary>
	/// Product ids in the order a successful query first reported them; the Contains check keeps
	/// each id once across repeated queries.
	/// </summary>
	public static List<string> Value = new List<string>();
	/// <summary>
	/// Cleared only in EndPurchase; while it is true, a query answer also ends the pending
	/// purchase.
	/// </summary>
	public static bool Await;
	public static bool BillingIsSupported;
	/// <summary>
	/// Set after the owned purchases are given, and never reset here.
	/// </summary>
	public static bool QuerySucceeded;

	/// <summary>
	/// Localized price strings as Google Play returns them, empty until a query reports that id;
	/// each name ending in B holds the price of the id ending in "b".
	/// </summary>
	public static string AR = "", ARB = "", GDD = "", GDDB = "", SB1 = "", SB1B = "";
	public static string SGGP = "", SGGPB = "", BGGP = "", BGGPB = "", PGPP = "", PGPPB = "", MGPP = "", MGPPB = "", OGGP = "", OGGPB = "";
	public static string IGAC = "", IGACB = "", IGAC2T = "", IGAC2TB = "", IGAC3T = "", IGAC3TB = "";
	public static string IGZ = "", IGZB = "", IGZ2T = "", IGZ2TB = "", IGZ3T = "", IGZ3TB = "";
	public static string IGPS = "", IGPSB = "", IGPS2T = "", IGPS2TB = "", IGPS3T = "", IGPS3TB = "";
	public static string ULABRA2015 = "", ULSHAD2015 = "", ULJUGG2015 = "";

	/// <summary>
	/// Ids sent to queryInventory; SetPrice and Give must spell them exactly the same, including
	/// the mixed patterns such as "igac2t2014" and "igz2014t2". An id missing here never gets a
	/// price.
	/// </summary>
	private string[] ItemList = {"gdd2014", "gdd2014b", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "mgpp2014", "mgpp2014b", "oggp2014", "oggp2014b", "pgpp2014", "pgpp2014b", "sgpp2014", "sgpp2014b", "sb12014", "sb12014b", "igac2014", "igac2014b", "igac2t2014", "igac2t2014b", "igac3t2014", "igac3t2014b", "igz2014", "igz2014b", "igz2014t2", "igz2014t2b", "igz2014t3", "igz2014t3b", "igps", "igpsb", "igps2t", "igps2tb", "igps3t", "igps3tb", "ulabra2015", "ulshad2015", "uljugg2015"};

	/// <summary>
	/// Handlers are attached to static events, so each one is removed again in OnDisable.
	/// </summary>
	void OnEnable() {
		GoogleIABManager.billingSupportedEvent += billingSupported;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupported;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceeded;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailed;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent += purchaseFailed;
	}

	/// <summary>
	/// Without this, the static events would keep calling a disabled or destroyed component.
	/// </summary>
	void OnDisable() {
		GoogleIABManager.billingSupportedEvent -= billingSupported;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupported;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceeded;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailed;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailed;
	}

	void Start() {
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Starts the chain: no inventory query happens until billingSupportedEvent fires.
		GoogleIAB.init(key);
	}

	void billingSupported() {
		BillingIsSupported = true;
		GoogleIAB.queryInventory(ItemList);
	}

	void billingNotSupported(string error) {
		// No query is sent, so every price string stays empty.
		BillingIsSupported = false;
	}

	void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
		foreach (GoogleSkuInfo Info in skus) {
			// Ids that SetPrice does not know are ignored.
			SetPrice(Info.productId, Info.price);
			if (!Value.Contains(Info.productId)) {
				Value.Add(Info.productId);
			}
		}
		//each purchase the player owns gives what the game does not hold yet (a restore, or the query at start)
		foreach (GooglePurchase Owned in purchases) {
			Give(Owned);
		}
		QuerySucceeded = true;

		if (MasterMenu != null) {
			MasterMenu.PriceToLabel();
		}
		// A query that completes while a purchase is waiting also releases the purchase screens.
		if (Await) {
			EndPurchase();
		}
	}

	void queryInventoryFailed(string error) {
		// A failed query also ends a waiting purchase, so the menus do not stay in their buying
		// state.
		if (Await) {
			EndPurchase();
		}
	}

	void purchaseSucceeded(GooglePurchase purchase) {
		Give(purchase);
		EndPurchase();
	}

	//what a purchase gives; a consumable is consumed, so that it can be bought again
	void Give(GooglePurchase purchase) {
		string Item = purchase.productId;
		// Both spellings give the same reward: for example, "bgpp2014b" becomes "bgpp2014" and
		// "igpsb" becomes "igps".
		if (Item.EndsWith("b")) {
			Item = Item.Substring(0, Item.Length - 1);
		}

		// Starts true; one-time items and the default case set it to false, so an unknown id is
		// never consumed.
		bool Consumable = true;
		switch (Item) {
		// The StartPack1Boubht flag makes a restored or re-queried starter pack give its coins and
		// items only once.
		case "sb12014": if (GameMemory.StartPack1Boubht == 0) { GameMemory.StartPack1Boubht = 1; GameMemory.FreeCoin(10000); GameMemory.BuyBallPouch(3); GameMemory.BuyMetalAway(3); GameMemory.BuyPowerAmmo(3); } Consumable = false; break;
		case "adremove2014": GameMemory.AdBoughtAway = 1; Consumable = false; break;
		// GoldOn multiplies its gold popup by this value, so 2 shows doubled amounts.
		case "gdd2014": GameMemory.GoldDoubleBought = 2; Consumable = false; break;
		case "sgpp2014": GameMemory.FreeCoin(5000); break;
		case "bgpp2014": GameMemory.FreeCoin(25000); break;
		case "pgpp2014": GameMemory.FreeCoin(60000); break;
		case "mgpp2014": GameMemory.FreeCoin(350000); break;
		case "oggp2014": GameMemory.FreeCoin(1000000); break;
		case "igac2014": GameMemory.BuyBallPouch(3); break;
		case "igac2t2014": GameMemory.BuyBallPouch(10); break;
		case "igac3t2014": GameMemory.BuyBallPouch(25); break;
		case "igz2014": GameMemory.BuyMetalAway(3); break;
		case "igz2014t2": GameMemory.BuyMetalAway(10); break;
		case "igz2014t3": GameMemory.BuyMetalAway(25); break;
		case "igps": GameMemory.BuyPowerAmmo(3); break;
		case "igps2t": GameMemory.BuyPowerAmmo(10); break;
		case "igps3t": GameMemory.BuyPowerAmmo(25); break;
		case "ulabra2015": GameMemory.FarmerBPaid = 1; Consumable = false; break;
		case "ulshad2015": GameMemory.NinjaBPaid = 1; Consumable = false; break;
		case "uljugg2015": GameMemory.JugganautPaid = 1; Consumable = false; break;
		default: Consumable = false; break;
		}
		// Saved before consuming, so the reward is stored even if the consume step does not
		// complete.
		GameMemory.SaveTheGame();

		if (Consumable) {
			// Consumes the full productId, including any trailing "b". For example, "bgpp2014b"
			// gives 25000 coins and is then consumed as "bgpp2014b".
			GoogleIAB.consumeProduct(purchase.productId);
		}
	}

	void purchaseFailed(string error) {
		EndPurchase();
	}

	/// <summary>
	/// Each menu is checked for null, so this works in scenes where only some of them are assigned.
	/// </summary>
	void EndPurchase() {
		Await = false;
		if (MasterMenu != null) {
			MasterMenu.StopPurchaseTimer();
		}
		if (GNM != null) {
			GNM.EndConBuy();
		}
		if (GNG != null) {
			GNG.EndConBuy();
		}
	}

	void SetPrice(string Item, string Price) {
		switch (Item) {
		case "adremove2014": AR = Price; break;
		case "adremove2014b": ARB = Price; break;
		case "gdd2014": GDD = Price; break;
		case "gdd2014b": GDDB = Price; break;
		case "sb12014": SB1 = Price; break;
		case "sb12014b": SB1B = Price; break;
		case "sgpp2014": SGGP = Price; break;
		case "sgpp2014b": SGGPB = Price; break;
		case "bgpp2014": BGGP = Price; break;
		case "bgpp2014b": BGGPB = Price; break;
		case "pgpp2014": PGPP = Price; break;
		case "pgpp2014b": PGPPB = Price; break;
		case "mgpp2014": MGPP = Price; break;
		case "mgpp2014b": MGPPB = Price; break;
		case "oggp2014": OGGP = Price; break;
		case "oggp2014b": OGGPB = Price; break;
		case "igac2014": IGAC = Price; break;
		case "igac2014b": IGACB = Price; break;
		case "igac2t2014": IGAC2T = Price; break;
		case "igac2t2014b": IGAC2TB = Price; break;
		case "igac3t2014": IGAC3T = Price; break;
		case "igac3t2014b": IGAC3TB = Price; break;
		case "igz2014": IGZ = Price; break;
		case "igz2014b": IGZB = Price; break;
		case "igz2014t2": IGZ2T = Price; break;
		case "igz2014t2b": IGZ2TB = Price; break;
		case "igz2014t3": IGZ3T = Price; break;
		case "igz2014t3b": IGZ3TB = Price; break;
		case "igps": IGPS = Price; break;
		case "igpsb": IGPSB = Price; break;
		case "igps2t": IGPS2T = Price; break;
		case "igps2tb": IGPS2TB = Price; break;
		case "igps3t": IGPS3T = Price; break;
		case "igps3tb": IGPS3TB = Price; break;
		case "ulabra2015": ULABRA2015 = Price; break;
		case "ulshad2015": ULSHAD2015 = Price; break;
		case "uljugg2015": ULJUGG2015 = Price; break;
		}
	}
}
