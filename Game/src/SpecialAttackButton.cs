/*
 * Drives one special-attack or saved-item button. Update fills the background by cooldown progress
 * and bounces two pulse values between 0 and 1 to tint it. It also uses the isAvailable callback
 * and game flags to decide when the button lights up and can be pressed. ButtonPressed either
 * starts the cooldown and calls onPress, or uses or arms a saved item. A non-item button needs
 * isAvailable and onPress assigned before Update calls them.
 */
using UnityEngine;
using System;
using SuperPuckJamData;
using UnityEngine.UI;

public class SpecialAttackButton : MonoBehaviour {
	public bool isLocked = true;
	public Vector3 myCenter;
	
	public float backgroundPulseSpeed;
	public float backgroundPulseOffset;
	/// <summary>
	/// Set to +1 or -1 to move a pulse value up or down.
	/// </summary>
	float backgroundPulsePolarity = 1;
	float backgroundPulseCount;
	public float buttonPulseSpeed;
	public float buttonPulseOffset;
	float buttonPulsePolarity = 1;
	float buttonPulseCount;

	public float cooldownTime;
	public float cooldownTimer;

	public Image image;
	public Image background;
	public Image buttonImage;
	public Sprite spriteLock;
	public Button button;

	Color colorWhiteLight = new Color(1,1,1,0.8f);
	Color colorOriginalButton;
	Color colorOriginalBackground;
	Color colorOriginalBackgroundLight;
	/// <summary>
	/// Goldenrod at full alpha, used as the far end of the background pulse.
	/// </summary>
	Color colorGoldenrodLight = new Color(GameCore.colorGoldenrod.r, GameCore.colorGoldenrod.g, GameCore.colorGoldenrod.b, 1f);
	Color colorHalfClear = new Color(1f, 1f, 1f, 0.6f);

	public Func<int,bool> isAvailable;
	public Action<int> onPress;
	public bool isItemButton;
	public int attackNumber;
	bool lastAvailable = false;

	void Start () {
		button = GetComponent<Button>();
		buttonImage = GetComponent<Image>();
		colorOriginalButton = buttonImage.color;
		colorOriginalBackground = background.color;
		colorOriginalBackgroundLight = new Color(background.color.r,background.color.g,background.color.b,background.color.a/2);
		backgroundPulseCount = backgroundPulseOffset;
		buttonPulseCount = buttonPulseOffset;
		// Starting full makes an attack button ready as soon as it is unlocked.
		cooldownTimer = cooldownTime;
		// An item button can be pressed straight away; an attack button waits for Update to enable
		// it.
		button.interactable = isItemButton;
		myCenter = this.transform.position + new Vector3(-0.55f,-0.6f,0f);

		if (isLocked) {
			background.color = colorOriginalBackgroundLight;
			image.sprite = spriteLock;
			image.color = Color.white;
		}
	}

	void Update () {
		if (!isLocked) {
			// With cooldownTime 20 and a timer of 5, the fill is 0.25.
			background.fillAmount = cooldownTimer/cooldownTime;
			if (cooldownTimer < cooldownTime) {
				cooldownTimer += Time.deltaTime;
			} else { cooldownTimer = cooldownTime; }

			// The speed is a step per 60 fps frame, so 0.02 moves 1.2 per second. The polarity
			// flips only after a bound is crossed, so the value can overshoot 0 or 1 by one step,
			// which Color.Lerp clamps.
			backgroundPulseCount += backgroundPulseSpeed*60.0f*GameCore.core.timeScaleIndependentUpdate.deltaTime*backgroundPulsePolarity;
			if (backgroundPulseCount <= 0) {
				backgroundPulsePolarity = 1;
			} else if (backgroundPulseCount >= 1) {
				backgroundPulsePolarity = -1;
			}
			
			buttonPulseCount += buttonPulseSpeed*60.0f*GameCore.core.timeScaleIndependentUpdate.deltaTime*buttonPulsePolarity;
			if (buttonPulseCount <= 0) {
				buttonPulsePolarity = 1;
			} else if (buttonPulseCount >= 1) {
				buttonPulsePolarity = -1;
			}
			
			if (!isItemButton && !isAvailable(attackNumber)) {
				// Acts only on the frame the attack stops being available; lastAvailable keeps the
				// dimming from repeating.
				if (lastAvailable) {
					background.color = new Color(0.5f,0.1f,0.1f,0.6f);
					button.interactable = false;
					lastAvailable = false;
					image.color = colorHalfClear;
				}
			} else if ((cooldownTimer >= cooldownTime && !isItemButton) || (isItemButton && (GameController.game.saveItem || GameController.game.savedItem != null))) {
				// The starburst and sound play once per change to available, not on every frame.
				if (!lastAvailable && !isItemButton) {
					SpecialEffectController.specialEffects.InstantiateStarburstSpecial(myCenter);
					GameCore.core.PlaySound("Weapon");
					lastAvailable = true;
					image.color = Color.white;
				}
				// An item button pulses only when it holds an item, but its background also pulses
				// while the save flag is armed.
				if (!isItemButton || (isItemButton && GameController.game.savedItem != null)) {
					buttonImage.color = Color.Lerp(colorOriginalButton,colorWhiteLight,buttonPulseCount);
				}
				background.color = Color.Lerp(colorOriginalBackground,colorGoldenrodLight,backgroundPulseCount);
				// Interactability is recomputed every ready frame, so pausing or blocking attacks
				// disables the button at once.
				if (GameController.game.paused || !GameController.game.attackEnabled) {
					button.interactable = false;
				} else {
					button.interactable = true;
				}
			}
		}
	}

	public void SetToItem(Item item) {
		image.sprite = item.collectSprite;
		
		SpecialEffectController.specialEffects.InstantiateStarburstSpecial(myCenter);
		GameCore.core.PlaySound("Weapon");
		image.color = Color.white;
	}

	public void ButtonPressed() {
		// With a saved item, the item is used and the button goes back to the lock. Without one, a
		// press toggles whether the next item is saved, if the game allows item grabbing.
		if (isItemButton) {
			if (GameController.game.savedItem != null) {
				image.sprite = spriteLock;
				GameController.game.UseItem(GameController.game.savedItem,true);
				background.color = colorOriginalBackground;
				buttonImage.color = colorOriginalButton;
				cooldownTimer = 1;
				GameController.game.saveItem = false;
			} else if (GameController.game.masterAllowItemGrab) {
				GameController.game.saveItem = !GameController.game.saveItem;
				if (!GameController.game.saveItem) {
					background.color = colorOriginalBackground;
				}
			}
		} else {
			if (cooldownTimer >= cooldownTime) {
				lastAvailable = false;
				cooldownTimer = 0;
				button.interactable = false;
				image.color = colorHalfClear;
				buttonImage.color = colorOriginalButton;
				background.color = colorOriginalBackground;
				onPress(attackNumber);
				// With a chance of 0.05, one press in twenty refills the cooldown at once.
				// lastAvailable is already false, so the next Update plays the starburst again.
				if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterSpecialTimerResetPercentage) {
					DisplayController.display.FlashSpecial("Instant Reset!",0f,3f);
					cooldownTimer = cooldownTime;
				}
			}
		}
	}
}
