/*
 * Pulses the colours of child Text elements, and of Image or SpriteRenderer components, between
 * the colours saved in Initialize and a pulse colour. A count for the button and one for the text
 * ping-pong between 0 and 1, driven by the delta time of GameCore.core.timeScaleIndependentUpdate.
 * Each count starts at its offset. Reset, ResetOn and SetColor force colours; Stop and StartAll
 * only flip the flags that Update checks. Pulse runs a one-shot flash on the button colours.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using UnityEngine.UI;

public class ButtonEffect : MonoBehaviour {
	public float buttonPulseSpeed;
	public float buttonPulseOffset;
	public float textPulseSpeed;
	public float textPulseOffset;
	public bool pulseText;
	public bool pulseButton;
	public bool spriteMode;

	Text[] text;
	Image[] image;
	SpriteRenderer[] sprite;
	Button button;
	float buttonPulseCount;
	Color[] imageOriginalColor;
	float textPulseCount;
	Color[] textOriginalColor;
	float buttonPulsePolarity = 1f;
	float textPulsePolarity = 1f;

	public Color textPulseColor;
	public Color buttonPulseColor;

	void Awake () {
		Initialize();
	}

	public void Initialize () {
		text = GetComponentsInChildren<Text>();
		textOriginalColor = new Color[text.Length];
		for (int i = 0; i < text.Length; i++) {
			textOriginalColor[i] = text[i].color;
		}
		if (spriteMode) {
			// GetComponentsInChildren also returns components on this object, so its own renderer
			// or image is listed twice, with the same saved colour in both slots.
			sprite = GetComponents<SpriteRenderer>().Concat(GetComponentsInChildren<SpriteRenderer>()).ToArray();
			imageOriginalColor = new Color[sprite.Length];
			for (int i = 0; i < sprite.Length; i++) {
				imageOriginalColor[i] = sprite[i].color;
			}
		} else {
			image = GetComponents<Image>().Concat(GetComponentsInChildren<Image>()).ToArray();
			// This is only read in Update. In sprite mode it stays null and never blocks pulsing.
			button = GetComponent<Button>();
			imageOriginalColor = new Color[image.Length];
			for (int i = 0; i < image.Length; i++) {
				imageOriginalColor[i] = image[i].color;
			}
		}
		buttonPulseCount = buttonPulseOffset;
		textPulseCount = textPulseOffset;
	}

	void Update () {
		// In Image mode, a non-interactable Button freezes both pulses at their last colours.
		if (spriteMode || button == null || button.interactable) {
			if (pulseButton) {
				// Speed is per frame at 60 fps. With speed 0.02, the count moves about 1.2 per
				// second, so one leg from 0 to 1 takes about 0.83 s. The count can overshoot 0 or
				// 1 by one step; Lerp clamps it, and the flip reverses it on the next frame.
				buttonPulseCount += buttonPulseSpeed*60f*GameCore.core.timeScaleIndependentUpdate.deltaTime*buttonPulsePolarity;
				if (buttonPulseCount <= 0f) {
					buttonPulsePolarity = 1f;
				} else if (buttonPulseCount >= 1f) {
					buttonPulsePolarity = -1f;
				}
				if (spriteMode) {
					for (int i = 0; i < sprite.Length; i++) {
						sprite[i].color = Color.Lerp(imageOriginalColor[i],buttonPulseColor,buttonPulseCount);
					}
				} else {
					for (int i = 0; i < image.Length; i++) {
						image[i].color = Color.Lerp(imageOriginalColor[i],buttonPulseColor,buttonPulseCount);
					}
				}
			}
			if (pulseText) {
				textPulseCount += textPulseSpeed*60f*GameCore.core.timeScaleIndependentUpdate.deltaTime*textPulsePolarity;
				if (textPulseCount <= 0f) {
					textPulsePolarity = 1f;
				} else if (textPulseCount >= 1f) {
					textPulsePolarity = -1f;
				}
				for (int i = 0; i < text.Length; i++) {
					text[i].color = Color.Lerp(textOriginalColor[i],textPulseColor,textPulseCount);
				}
			}
		}
	}
	
	/// <summary>
	/// Restores the saved colours and restarts both counts rising from their offsets. The null
	/// checks cover calls before Initialize and whichever of image or sprite the mode left unset.
	/// </summary>
	public void Reset () {
		buttonPulseCount = buttonPulseOffset;
		buttonPulsePolarity = 1f;
		textPulseCount = textPulseOffset;
		textPulsePolarity = 1f;
		if (text != null) {
			for (int i = 0; i < text.Length; i++) {
				text[i].color = textOriginalColor[i];
			}
		}
		if (image != null) {
			for (int i = 0; i < image.Length; i++) {
				image[i].color = imageOriginalColor[i];
			}
		}
		if (sprite != null) {
			for (int i = 0; i < sprite.Length; i++) {
				sprite[i].color = imageOriginalColor[i];
			}
		}
	}

	/// <summary>
	/// Shows the full pulse colours at once. The counts still restart at their offsets, so if
	/// pulsing is on, the next Update drops back to the offset blend.
	/// </summary>
	public void ResetOn () {
		buttonPulseCount = buttonPulseOffset;
		buttonPulsePolarity = 1f;
		textPulseCount = textPulseOffset;
		textPulsePolarity = 1f;
		if (text != null) {
			for (int i = 0; i < text.Length; i++) {
				text[i].color = textPulseColor;
			}
		}
		if (image != null) {
			for (int i = 0; i < image.Length; i++) {
				image[i].color = buttonPulseColor;
			}
		}
		if (sprite != null) {
			for (int i = 0; i < sprite.Length; i++) {
				sprite[i].color = buttonPulseColor;
			}
		}
	}

	public void SetColor (Color color) {
		if (text != null) {
			for (int i = 0; i < text.Length; i++) {
				text[i].color = color;
			}
		}
		if (image != null) {
			for (int i = 0; i < image.Length; i++) {
				image[i].color = color;
			}
		}
		if (sprite != null) {
			for (int i = 0; i < sprite.Length; i++) {
				sprite[i].color = color;
			}
		}
	}

	public void Stop () {
		pulseText = false;
		pulseButton = false;
	}

	public void Stop (Color color) {
		Stop ();
		SetColor(color);
	}

	public void StartAll () {
		pulseText = true;
		pulseButton = true;
	}

	public void Pulse () {
		StartCoroutine(PulseSub());
	}

	/// <summary>
	/// Climbs from 0.15 to 1, falls back to 0 or below, then restores the saved colours. It ignores
	/// pulseButton and interactable. If Update is also pulsing, both add to the same count in the
	/// same frame.
	/// </summary>
	public IEnumerator PulseSub () { 
		buttonPulseCount = .15f; 
		buttonPulsePolarity = 1f; 
		while (buttonPulseCount > 0f) {
			buttonPulseCount += buttonPulseSpeed*60f*GameCore.core.timeScaleIndependentUpdate.deltaTime*buttonPulsePolarity;
			if (buttonPulseCount >= 1f) {
				buttonPulsePolarity = -1f;
			}
			if (spriteMode) {
				for (int i = 0; i < sprite.Length; i++) {
					sprite[i].color = Color.Lerp(imageOriginalColor[i],buttonPulseColor,buttonPulseCount);
				}
			} else {
				for (int i = 0; i < image.Length; i++) {
					image[i].color = Color.Lerp(imageOriginalColor[i],buttonPulseColor,buttonPulseCount);
				}
			}
			yield return 0;
		}
		if (spriteMode) {
			for (int i = 0; i < sprite.Length; i++) {
				sprite[i].color = imageOriginalColor[i];
			}
		} else {
			for (int i = 0; i < image.Length; i++) {
				image[i].color = imageOriginalColor[i];
			}
		}
	}
}
