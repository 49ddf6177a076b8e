// Stand-in for the OpenIAB billing plug-in (OnePF): billing is supported, every purchase fails as unpaid unless a test allows one.
using System;
using System.Collections.Generic;

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_EVERYTHING, VERIFY_SKIP, VERIFY_ONLY_KNOWN }

	public enum SearchStrategy { INSTALLER, BEST_FIT, INSTALLER_THEN_BEST_FIT }

	public class Options
	{
		public int checkInventoryTimeoutMs;
		public int discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public string[] prefferedStoreNames;
		public string[] availableStoreNames;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public class Purchase
	{
		public string Sku { get; set; }
		public string DeveloperPayload { get; set; }
		public string OrderId { get; set; }
		public string Token { get; set; }
		public override string ToString() { return "Purchase " + Sku + " " + OrderId; }
	}

	public class Inventory
	{
		Dictionary<string, Purchase> purchases = new Dictionary<string, Purchase>();
		public bool HasPurchase(string sku) { return purchases.ContainsKey(sku); }
		public Purchase GetPurchase(string sku) { return purchases.TryGetValue(sku, out Purchase p) ? p : null; }
		public List<Purchase> GetAllPurchases() { return new List<Purchase>(purchases.Values); }
		public override string ToString() { return "Inventory (" + purchases.Count + " purchases)"; }
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
		public const string STORE_AMAZON = "com.amazon.apps";
	}

	public static class OpenIAB_iOS
	{
		public const string STORE = "appstore";
	}

	public static class OpenIABEventManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<Inventory> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;
		public static event Action<Purchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		internal static void BillingSupported() { billingSupportedEvent?.Invoke(); }
		internal static void QueryInventorySucceeded(Inventory i) { queryInventorySucceededEvent?.Invoke(i); }
		internal static void PurchaseSucceeded(Purchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void PurchaseFailed(int code, string message) { purchaseFailedEvent?.Invoke(code, message); }
		internal static void ConsumePurchaseSucceeded(Purchase p) { consumePurchaseSucceededEvent?.Invoke(p); }

		internal static void Clear()
		{
			billingSupportedEvent = null; billingNotSupportedEvent = null; queryInventorySucceededEvent = null; queryInventoryFailedEvent = null;
			purchaseSucceededEvent = null; purchaseFailedEvent = null; consumePurchaseSucceededEvent = null; consumePurchaseFailedEvent = null;
		}
	}

	// Events fire synchronously, inside the call that causes them.
	public static class OpenIAB
	{
		public const int UNPAID_ERROR = 6;
		public static Options options;
		public static Dictionary<string, Dictionary<string, string>> skuMap = new Dictionary<string, Dictionary<string, string>>();
		static bool allowNext;
		static int orders;

		// Host-only: lets the next single purchaseProduct succeed. Only a test calls it.
		public static void AllowNextPurchase() { allowNext = true; }

		// Host-only: the program starts again (a test's new player): no listeners from the last run, no purchase allowed.
		public static void Reset() { OpenIABEventManager.Clear(); allowNext = false; }

		public static void mapSku(string sku, string storeName, string storeSku)
		{
			if (!skuMap.ContainsKey(storeName)) skuMap[storeName] = new Dictionary<string, string>();
			skuMap[storeName][sku] = storeSku;
		}

		public static void init(Options options)
		{
			OpenIAB.options = options;
			// The options are not checked here: billing is always reported supported, whereas the
			// real plug-in connects to a store and can raise billingNotSupportedEvent.
			OpenIABEventManager.BillingSupported();
		}

		/// <summary>
		/// Always an empty inventory, and any SKU list is ignored: owned purchases are never
		/// returned, unlike the real query of the store.
		/// </summary>
		public static void queryInventory() { OpenIABEventManager.QueryInventorySucceeded(new Inventory()); }

		public static void queryInventory(string[] skus) { queryInventory(); }

		public static void purchaseProduct(string sku, string developerPayload = "")
		{
			if (!allowNext)
			{
				Console.WriteLine("[OpenIAB] purchase " + sku + " failed: unpaid");
				OpenIABEventManager.PurchaseFailed(UNPAID_ERROR, "unpaid");
				return;
			}
			allowNext = false;
			orders++;
			Purchase p = new Purchase { Sku = sku, DeveloperPayload = developerPayload, OrderId = "order." + orders, Token = Guid.NewGuid().ToString("N") };
			Console.WriteLine("[OpenIAB] purchase " + sku + " succeeded");
			OpenIABEventManager.PurchaseSucceeded(p);
		}

		/// <summary>
		/// Always succeeds and hands back the same purchase, whether or not it was ever bought; the
		/// real plug-in asks the store and can fail.
		/// </summary>
		public static void consumeProduct(Purchase purchase) { OpenIABEventManager.ConsumePurchaseSucceeded(purchase); }
	}
}
