/*
 * Wraps the OpenIAB billing library for coin packs and a donation. Initialize registers callbacks,
 * maps each product ID to itself in the Google, Amazon and iOS stores, and starts the library.
 * Purchases stay blocked until the billing-supported callback sets the initialized flag. A
 * successful purchase of a known product is consumed at once, and the consume callback grants the
 * reward. QueryInventory fills the cached inventory that Consume and CheckExists read.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;

public class OpenIABJam : MonoBehaviour
{
	public const string coinVerySmall = "coin_pack_very_small_1_0";
	public const string coinSmall = "coin_pack_small_1_0";
	public const string coinMedium = "coin_pack_medium_1_0";
	public const string coinLarge = "coin_pack_large_1_0";
	public const string coinVeryLarge = "coin_pack_very_large_1_0";
	public const string donate = "donate_1_0";
	
	public bool debugMode = false;
	/// <summary>
	/// Set only by the billing-supported callback, not by Initialize itself.
	/// </summary>
	private bool _isInitialized;
	/// <summary>
	/// Latest inventory from a successful query; it stays null until one arrives.
	/// </summary>
	private Inventory _inventory;
	private string payload;
	
	#region MonoBehaviour
	void OnEnable() 
	{
	}
	
	void OnDisable() 
	{
	}
	#endregion
	
	public bool IsInitialized()
	{
		return _isInitialized;
	}
	
	public void Initialize() 
	{
		// Removing each handler before adding it keeps repeated Initialize calls from registering
		// it twice.
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
		// The library is started again on each call until billing reports support; after that,
		// calls only re-register the handlers.
		if (!_isInitialized)
		{
			try 
			{
				// Each product keeps the same ID in all three stores.
				OpenIAB.mapSku(coinVerySmall, OpenIAB_Android.STORE_GOOGLE, coinVerySmall);
				OpenIAB.mapSku(coinSmall, OpenIAB_Android.STORE_GOOGLE, coinSmall);
				OpenIAB.mapSku(coinMedium, OpenIAB_Android.STORE_GOOGLE, coinMedium);
				OpenIAB.mapSku(coinLarge, OpenIAB_Android.STORE_GOOGLE, coinLarge);
				OpenIAB.mapSku(coinVeryLarge, OpenIAB_Android.STORE_GOOGLE, coinVeryLarge);
				OpenIAB.mapSku(donate, OpenIAB_Android.STORE_GOOGLE, donate);

				OpenIAB.mapSku(coinVerySmall, OpenIAB_Android.STORE_AMAZON, coinVerySmall);
				OpenIAB.mapSku(coinSmall, OpenIAB_Android.STORE_AMAZON, coinSmall);
				OpenIAB.mapSku(coinMedium, OpenIAB_Android.STORE_AMAZON, coinMedium);
				OpenIAB.mapSku(coinLarge, OpenIAB_Android.STORE_AMAZON, coinLarge);
				OpenIAB.mapSku(coinVeryLarge, OpenIAB_Android.STORE_AMAZON, coinVeryLarge);
				OpenIAB.mapSku(donate, OpenIAB_Android.STORE_AMAZON, donate);
				
				OpenIAB.mapSku(coinVerySmall, OpenIAB_iOS.STORE, coinVerySmall);
				OpenIAB.mapSku(coinSmall, OpenIAB_iOS.STORE, coinSmall);
				OpenIAB.mapSku(coinMedium, OpenIAB_iOS.STORE, coinMedium);
				OpenIAB.mapSku(coinLarge, OpenIAB_iOS.STORE, coinLarge);
				OpenIAB.mapSku(coinVeryLarge, OpenIAB_iOS.STORE, coinVeryLarge);
				OpenIAB.mapSku(donate, OpenIAB_iOS.STORE, donate);
				
				string gps_key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
				
				Options options = new Options();
				// Inventory checks may take up to 20 seconds and store discovery up to 10.
				options.checkInventoryTimeoutMs = 20000;
				options.discoveryTimeoutMs = 10000;
				options.checkInventory = false;
				options.verifyMode = OptionsVerifyMode.VERIFY_ONLY_KNOWN;
				// Stores are listed in preference order: Google Play, then Amazon, then the iOS
				// store.
				options.prefferedStoreNames = new[] { OpenIAB_Android.STORE_GOOGLE, OpenIAB_Android.STORE_AMAZON, OpenIAB_iOS.STORE };
				options.availableStoreNames = new[] { OpenIAB_Android.STORE_GOOGLE, OpenIAB_Android.STORE_AMAZON, OpenIAB_iOS.STORE };
				options.storeKeys = new Dictionary<string, string> {
					{ OpenIAB_Android.STORE_GOOGLE, gps_key }
				};
				options.storeSearchStrategy = SearchStrategy.INSTALLER;
				
				OpenIAB.init(options);

			}
			catch (System.Exception e)
			{
				// A failed start is only logged and the flag stays false, so Purchase does nothing
				// until a later Initialize succeeds.
				Debug.LogError(e);
			}
		}
	}
	
	public void Purchase(string SKU)
	{
		// A new payload is made on every call, even when billing isn't ready and no purchase is
		// sent.
		payload = GeneratePayload(SKU);
		if (_isInitialized)
		{
			OpenIAB.purchaseProduct(SKU, payload);
		}
	}
	
	public void Consume(string SKU)
	{
		// This works only on the cached inventory, so QueryInventory must have succeeded first;
		// otherwise nothing happens.
		if (_inventory != null && _inventory.HasPurchase(SKU))
		{
			OpenIAB.consumeProduct(_inventory.GetPurchase(SKU));
		}
	}

	/// <summary>
	/// Reports whether the cached inventory holds a purchase of the product, and is false before
	/// any query succeeds.
	/// </summary>
	public bool CheckExists(string SKU)
	{
		return _inventory != null && _inventory.HasPurchase(SKU);
	}

	public void QueryInventory(string[] SKUs)
	{
		// Results arrive later through the query callbacks.
		OpenIAB.queryInventory(SKUs);
	}
	
	#region Callbacks
	void billingSupportedEvent () {
		_isInitialized = true;
		if (debugMode) {
			Debug.Log("billingSupportedEvent");
		}
	}
	/// <summary>
	/// Failure callbacks only log, and only when debugMode is on.
	/// </summary>
	void billingNotSupportedEvent (string error) {
		if (debugMode) {
			Debug.Log("billingNotSupportedEvent: " + error);
		}
	}
	
	void queryInventorySucceededEvent (Inventory inventory) {
		if (debugMode) {
			Debug.Log("queryInventorySucceededEvent: " + inventory);
		}
		// A null result leaves the earlier inventory in place.
		if (inventory != null) {
			_inventory = inventory;
		}
	}
	void queryInventoryFailedEvent (string error) {
		if (debugMode) {
			Debug.Log("queryInventoryFailedEvent: " + error);
		}
	}
	
	void purchaseSucceededEvent (Purchase purchase) {
		if (debugMode) {
			Debug.Log("purchaseSucceededEvent: " + purchase);
		}

		if (!VerifyDeveloperPayload(purchase.DeveloperPayload))
		{
			return;
		}
		
		// Known products are consumed right away, and the reward is granted only once the consume
		// callback reports success. An unknown product is only logged, and it is neither consumed
		// nor rewarded.
		switch (purchase.Sku)
		{
		case coinVerySmall:
			OpenIAB.consumeProduct(purchase);
			break;
		case coinSmall:
			OpenIAB.consumeProduct(purchase);
			break;
		case coinMedium:
			OpenIAB.consumeProduct(purchase);
			break;
		case coinLarge:
			OpenIAB.consumeProduct(purchase);
			break;
		case coinVeryLarge:
			OpenIAB.consumeProduct(purchase);
			break;
		case donate:
			OpenIAB.consumeProduct(purchase);
			break;
		default:
			Debug.LogWarning("UnknownSKU:" + purchase.Sku);
			break;
		}
	}
	void purchaseFailedEvent (int errorCode, string errorMessage) {
		if (debugMode) {
			Debug.Log("purchaseFailedEvent: " + errorMessage);
		}
	}
	
	void consumePurchaseSucceededEvent (Purchase purchase) {
		if (debugMode) {
			Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		}

		if (!VerifyDeveloperPayload(purchase.DeveloperPayload)) 
		{
			return;
		}
		
		// Each coin pack sets hideAds and adds its coins, from 50,000 up to 1,000,000. The
		// donation only sets hideAds and saves the profile here.
		switch (purchase.Sku)
		{
		case coinVerySmall:
			GameCore.core.profile.hideAds = true;
			GameCore.core.AdjustCoins(50000);
			break;
		case coinSmall:
			GameCore.core.profile.hideAds = true;
			GameCore.core.AdjustCoins(100000);
			break;
		case coinMedium:
			GameCore.core.profile.hideAds = true;
			GameCore.core.AdjustCoins(200000);
			break;
		case coinLarge:
			GameCore.core.profile.hideAds = true;
			GameCore.core.AdjustCoins(500000);
			break;
		case coinVeryLarge:
			GameCore.core.profile.hideAds = true;
			GameCore.core.AdjustCoins(1000000);
			break;
		case donate:
			GameCore.core.profile.hideAds = true;
			ProfileLoader.Save(GameCore.core.profile);
			break;
		default:
			Debug.LogWarning("UnknownSKU:" + purchase.Sku);
			break;
		}
	}
	void consumePurchaseFailedEvent (string error) {
		if (debugMode) {
			Debug.Log("consumePurchaseFailedEvent: " + error);
		}
	}
	#endregion

	private bool VerifyDeveloperPayload(string PurchasePayload)
	{
		return true;
	}
	
	/// <summary>
	/// This method is called every time a new purchase is made and builds a random
	/// developer payload that is passed along with the purchase.
	/// </summary>
	/// <returns>The developer payload.</returns>
	private string GeneratePayload(string SKU)
	{
		// Builds a 32-character string of letters and digits picked with Unity's Random.
		string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		char[] aa = new char[32];
		for (int i = 0; i < aa.Length; ++i)
		{
			aa[i] = alphabet[Random.Range(0, alphabet.Length-1)];
		}
		return new string(aa);
	}
}
