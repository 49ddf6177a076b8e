/*
 * A pop-up combo message played by the Flash coroutine. The message grows, shrinks back, shrinks
 * further while it drifts down, then fades and hides. Initialize saves the colours and deactivates
 * the object, and Flash reactivates it. Each Flash stores a random key in keyComboFlash, so a
 * running older Flash sees a changed key after its next yield and stops. A new Flash therefore
 * takes over without stopping the old coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using UnityEngine.UI;

public class ComboEffect : MonoBehaviour {

	RectTransform myRectTransform;
	public bool spriteMode;
	public Text messageText;
	public Text subMessageText;
	Text[] text;
	Image[] image;
	SpriteRenderer[] sprite;
	Color[] imageOriginalColor;
	Color[] textOriginalColor;
	float keyComboFlash;
	WaitForSeconds wait = new WaitForSeconds(.03f);
	
	void Awake () {
		Initialize();
	}

	public void Initialize () {
		myRectTransform = gameObject.GetComponent<RectTransform>();
		text = GetComponentsInChildren<Text>();
		textOriginalColor = new Color[text.Length];
		for (int i = 0; i < text.Length; i++) {
			textOriginalColor[i] = text[i].color;
		}
		if (spriteMode) {
			sprite = GetComponents<SpriteRenderer>().Concat(GetComponentsInChildren<SpriteRenderer>()).ToArray();
			imageOriginalColor = new Color[sprite.Length];
			for (int i = 0; i < sprite.Length; i++) {
				imageOriginalColor[i] = sprite[i].color;
			}
		} else {
			image = GetComponents<Image>().Concat(GetComponentsInChildren<Image>()).ToArray();
			imageOriginalColor = new Color[image.Length];
			for (int i = 0; i < image.Length; i++) {
				imageOriginalColor[i] = image[i].color;
			}
		}
		gameObject.SetActive(false);
	}

	public IEnumerator Flash (float Scale, string Message, string SubMessage, float DelayFactor = 1f) {
		Reset();

		float key = Random.Range(0f,10000f);
		keyComboFlash = key;

		// Example with Scale 10: start is 85 and comboMult is 10, so the size factor is 15. The
		// scale is (15 + 85) × 0.012 = 1.2 at i 1 and 1.56 at i 3. start reaches its 125 cap at
		// Scale 20, and comboMult caps at 25.
		float start = 45f + Scale*4f;
		if (start > 125f) {
			start = 125f;
		}

		float comboMult = Scale;
		if (comboMult > 25f) {
			comboMult = 25f;
		}
		myRectTransform.anchoredPosition = GameCore.RandomVector2(-800f,-690f,-225f,-155f);
		messageText.text = Message;
		subMessageText.text = SubMessage;

		gameObject.SetActive(true);
		// The grow and shrink legs each step by 0.4, one frame per step, so each lasts about five
		// or six frames.
		for (float i = 1f; i <= 3f; i += .4f) {
			myRectTransform.localScale = new Vector3((i*(10f + comboMult*.5f) + start)*.012f,(i*(10f + comboMult*.5f) + start)*.012f,1f);
			yield return 0;
			if (key != keyComboFlash) {
				yield break;
			}
			myRectTransform.Translate(0f,-.0025f,0f);
		}
		for (float i = 3f; i >= 1f; i -= .4f) {
			myRectTransform.localScale = new Vector3((i*(10f + comboMult*.5f) + start)*.012f,(i*(10f + comboMult*.5f) + start)*.012f,1f);
			yield return 0;
			if (key != keyComboFlash) {
				yield break;
			}
			myRectTransform.Translate(0f,-.0025f,0f);
		}
		// About 29 steps of 0.03 s at DelayFactor 1, about 0.86 s. A larger DelayFactor shortens
		// the step count, and it must be above 0 or i never falls. At i 0 the scale is start ×
		// 0.012.
		for (float i = 1f; i >= 0f; i -= .035f*DelayFactor) {
			myRectTransform.localScale = new Vector3((i*(10f + comboMult*.5f) + start)*.012f,(i*(10f + comboMult*.5f) + start)*.012f,1f);
			yield return wait;
			if (key != keyComboFlash) {
				yield break;
			}
			myRectTransform.Translate(0f,-.005f,0f);
		}
		// About eleven steps of 0.03 s. In sprite mode the text colours are left as they are.
		for (float a = 1f; a >= 0f; a -= .1f) {
			if (key != keyComboFlash) {
				break;
			}
			if (spriteMode) {
				for (int i = 0; i < sprite.Length; i++) {
					sprite[i].color = Color.Lerp(imageOriginalColor[i],Color.clear,1f - a);
				}
			} else {
				for (int i = 0; i < image.Length; i++) {
					image[i].color = Color.Lerp(imageOriginalColor[i],Color.clear,1f - a);
				}
				for (int i = 0; i < text.Length; i++) {
					text[i].color = Color.Lerp(textOriginalColor[i],Color.clear,1f - a);
				}
			}
			yield return wait;
			myRectTransform.Translate(0f,-.005f,0f);
		}
		// Only the latest Flash hides the object; an interrupted one leaves it to its successor.
		if (key == keyComboFlash) {
			Reset();
			gameObject.SetActive(false);
		}
	}

	public void Reset () {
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

}
