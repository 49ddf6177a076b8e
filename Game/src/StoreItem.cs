using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

/// <summary>
/// One row of the upgrade store, the level list or a category heading. TitleScreenController fills
/// the item fields; the row shows them and its buttons call back into the controller. Rings and
/// pets ("Ring-"/"Pet-" codes) are found, not bought: they can be sold, upgraded and renamed.
/// </summary>
public class StoreItem : MonoBehaviour
{
	public string title;
	public string description;
	public float cost;
	public string code;
	public int itemID;
	public Func<int, bool> isPurchased;
	public Func<bool> isAvailable;
	public bool isEquipment;
	public Func<int, bool> isEquipped;
	public bool allowUnequip;

	// Layout, in rows of 63 pixels (topSpace, height) and pixels (the rect heights).
	public float topSpace = 0f;
	public float height = 1f;
	public float initialRectHeight = 60f;
	public float collapsedHeight = 60f;
	public float expandedHeight = 180f;
	public bool isExpanded = false;

	public RectTransform rect;
	public Image itemImage;
	public Image background;
	public Image coinImage;
	public Text textTitle;
	public Text textDescription;
	public Text textCost;
	public Button buttonBuy;
	public Button buttonSell;
	public Button buttonUpgrade;
	public Button buttonRename;
	public Button buttonEquip;
	public Button buttonUnequip;

	private Color backgroundColor;

	void Awake()
	{
		rect = GetComponent<RectTransform>();
	}

	void Start()
	{
		backgroundColor = background.color;
		Initialize(false);
	}

	void Update()
	{
		// A purchase elsewhere can make this row bought or available, so the state is redrawn.
		Refresh();
	}

	/// <summary>
	/// Redraws the row from its fields; Flash also flashes the background.
	/// </summary>
	public void Initialize(bool Flash)
	{
		textTitle.text = title;
		textDescription.text = description;
		Refresh();
		if (Flash)
			FlashBackgroundPurchase();
	}

	private void Refresh()
	{
		// Category and subtext rows have no item, and no buttons.
		if (isPurchased == null)
		{
			foreach (Button button in new[] { buttonBuy, buttonSell, buttonUpgrade, buttonRename, buttonEquip, buttonUnequip })
				button.gameObject.SetActive(false);
			return;
		}
		bool purchased = isPurchased(itemID);
		bool equipped = isEquipped != null && isEquipped(itemID);
		bool showCost = false;
		if (equipped) { textCost.text = "EQUIPPED"; }
		else if (purchased) { textCost.text = code.StartsWith("Level-") ? "UNLOCKED" : (IsFound() ? "OWNED" : "PURCHASED"); }
		else if (IsFound()) { textCost.text = "SOLD"; }
		else if (!isAvailable()) { textCost.text = code.StartsWith("Level-") ? "LEVEL " + code.Substring(6) : "LOCKED"; }
		else { textCost.text = cost.ToString("#0"); showCost = true; }
		coinImage.enabled = showCost;

		buttonBuy.gameObject.SetActive(CanBuy());
		buttonSell.gameObject.SetActive(CanSell());
		buttonUpgrade.gameObject.SetActive(CanUpgrade());
		buttonRename.gameObject.SetActive(CanSell());
		buttonEquip.gameObject.SetActive(CanEquip());
		buttonUnequip.gameObject.SetActive(CanUnequip());
	}

	private bool IsFound()
	{
		return code.StartsWith("Ring-") || code.StartsWith("Pet-");
	}

	private bool CanBuy()
	{
		return !IsFound() && !isPurchased(itemID) && isAvailable();
	}

	private bool CanSell()
	{
		return IsFound() && isPurchased(itemID);
	}

	private bool CanUpgrade()
	{
		if (!CanSell())
			return false;
		if (code.StartsWith("Ring-"))
			return !GameCore.core.profile.rings[itemID].IsMaxLevel();
		return !GameCore.core.profile.pets[itemID].IsMaxLevel();
	}

	private bool CanEquip()
	{
		return isEquipment && isPurchased(itemID) && !isEquipped(itemID);
	}

	private bool CanUnequip()
	{
		return isEquipment && allowUnequip && isEquipped(itemID);
	}

	// The row's buttons.

	public void Click()
	{
		ToggleExpansion();
		TitleScreenController.title.AdjustItems(this);
	}

	public void Buy()
	{
		if (CanBuy())
			TitleScreenController.title.BuyUpgrade(code, cost, title);
	}

	public void Sell()
	{
		if (CanSell())
			TitleScreenController.title.SellUpgrade(this, cost, title);
	}

	public void Upgrade()
	{
		if (CanUpgrade())
			TitleScreenController.title.UpgradeEquipment(this, cost, title);
	}

	public void Rename()
	{
		if (CanSell())
			TitleScreenController.title.RenameEquipment(this, title);
	}

	public void Equip()
	{
		if (!CanEquip())
			return;
		// At most 2 rings and 1 pet; equipment just takes its slot.
		if (code.StartsWith("Ring-") && GameCore.core.profile.equippedRings.Count >= 2)
			TitleScreenController.title.CannotEquipItem(false);
		else if (code.StartsWith("Pet-") && GameCore.core.profile.equippedPets.Count >= 1)
			TitleScreenController.title.CannotEquipItem(true);
		else
			TitleScreenController.title.EquipUpgrade(code, true);
	}

	public void Unequip()
	{
		if (CanUnequip())
			TitleScreenController.title.RemoveUpgrade(code, true);
	}

	/// <summary>
	/// Opens or closes the row. AdjustItems calls it on the other open row, so it must not call
	/// AdjustItems itself (Click does).
	/// </summary>
	public void ToggleExpansion()
	{
		isExpanded = !isExpanded;
		float change = isExpanded ? expandedHeight - collapsedHeight : collapsedHeight - expandedHeight;
		rect.sizeDelta = new Vector2(rect.sizeDelta.x, rect.sizeDelta.y + change);
	}

	public void FlashBackgroundPurchase()
	{
		StartCoroutine(FlashBackgroundPurchaseSub());
	}

	private IEnumerator FlashBackgroundPurchaseSub()
	{
		// From goldenrod back to the row's colour in half a second.
		for (float pct = 1f; pct >= 0f; pct -= 2f * GameCore.core.timeScaleIndependentUpdate.deltaTime)
		{
			background.color = Color.Lerp(backgroundColor, GameCore.colorGoldenrod, pct);
			yield return 0;
		}
		background.color = backgroundColor;
	}
}
