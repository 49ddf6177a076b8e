/*
 * Fades child Text and Image colours between the saved colours and fadeInColor or fadeOutColor. It
 * can also scale the object by fadeOutScaleFactor. Each step waits 0.015 s through the coroutine
 * of GameCore.core.timeScaleIndependentUpdate. FadeIn and FadeOut each start their own coroutine,
 * and neither stops a running one, so overlapping calls write the same colours in the same frames.
 * Colours are saved in Awake, or again when InitColors is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FadeInOut : MonoBehaviour {
	Text[] text;
	Image[] image;
	Color[] imageOriginalColor;
	Color[] textOriginalColor;
	public Color fadeInColor = Color.white;
	public Color fadeOutColor = Color.clear;
	public bool fadeText;
	public bool fadeImages;
	public float fadeOutScaleFactor;
	float originalScale;

	void Awake () {
		originalScale = transform.localScale.x;
		text = GetComponentsInChildren<Text>();
		image = GetComponentsInChildren<Image>();
		InitializeColors();
	}

	public void Reset () {
	}

	/// <summary>
	/// With InitColors, the current colours become the targets. Call it only when the elements show
	/// their intended colours, not halfway through a fade.
	/// </summary>
	public void FadeIn (float FadeTime, float Delay = 0f, bool InitColors = false) {
		if (InitColors) {
			InitializeColors();
		}
		StartCoroutine(FadeInSub(FadeTime,Delay));
	}

	public void FadeOut(float FadeTime, float Delay = 0f, bool InitColors = false) {
		if (InitColors) {
			InitializeColors();
		}
		StartCoroutine(FadeOutSub(FadeTime,Delay));
	}

	IEnumerator FadeInSub (float FadeTime, float Delay) {
		if (Delay > 0f) {
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(Delay));
		}
		Transform me = transform;
		float scale = originalScale;
		float t = 0;
		// A step is 0.015 s, so FadeTime 0.3 takes about 20 steps. FadeTime must be above 0, or t
		// never grows. The last step reaches t 1 or passes it, and the lerps stop at 1.
		while (t < 1f + .015f/FadeTime) {
			for (int i = 0; i < text.Length; i++) {
				text[i].color = Color.Lerp(fadeInColor,textOriginalColor[i],t);
			}
			for (int i = 0; i < image.Length; i++) {
				image[i].color = Color.Lerp(fadeInColor,imageOriginalColor[i],t);
			}
			if (fadeOutScaleFactor > 0f) {
				// Scales from fadeOutScaleFactor*scale back to the scale read in Awake, so a scale
				// left over from a fade-out is not taken as the full size.
				float mult = Mathf.Lerp(scale,fadeOutScaleFactor*scale, 1f - t);
				me.localScale = new Vector3(mult,mult,1f);
			}
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.015f));
			t += .015f/FadeTime;
		}
	}


	IEnumerator FadeOutSub (float FadeTime, float Delay) {
		if (Delay > 0f) {
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(Delay));
		}
		Transform me = transform;
		// The current scale is read here, so a fade-out started while shrunk shrinks further from
		// that size.
		float scale = me.localScale.x;
		float t = 0;
		while (t < 1f + .015f/FadeTime) {
			for (int i = 0; i < text.Length; i++) {
				text[i].color = Color.Lerp(textOriginalColor[i],fadeOutColor,t);
			}
			for (int i = 0; i < image.Length; i++) {
				image[i].color = Color.Lerp(imageOriginalColor[i],fadeOutColor,t);
			}
			if (fadeOutScaleFactor > 0f) {
				float mult = Mathf.Lerp(scale, fadeOutScaleFactor*scale, t);
				me.localScale = new Vector3(mult,mult,1f);
			}
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(.015f));
			t += .015f/FadeTime;
		}
	}

	/// <summary>
	/// Only the elements found in Awake are covered. Children added later are neither saved nor
	/// faded.
	/// </summary>
	public void InitializeColors () {
		textOriginalColor = new Color[text.Length];
		for (int i = 0; i < text.Length; i++) {
			textOriginalColor[i] = text[i].color;
		}
		imageOriginalColor = new Color[image.Length];
		for (int i = 0; i < image.Length; i++) {
			imageOriginalColor[i] = image[i].color;
		}
	}

}
