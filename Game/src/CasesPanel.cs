using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SuperPuckJamData;

/// <summary>
/// Game over panel that opens the cases collected in the run. GameController.ProcessCases rolls
/// each case and paces it; this panel only shows the case, then the ring, pet or gold it held.
/// </summary>
public class CasesPanel : MonoBehaviour 
{
	public Transform myTransform;
	public GameObject caseLarge; // The case being opened.
	public GameObject caseStack; // The unopened cases and their count.
	public Text textCases;
	public GameObject caseItem;
	public Text textItemTitle;
	public Text textItemDescription;
	public Image imageItem;
	public GameObject caseGold;
	public Text textGold;

	private Transform caseTransform;
	private Vector3 caseOriginalPosition;

	void Awake () 
	{
		myTransform = transform;
		caseTransform = caseLarge.transform;
		caseOriginalPosition = caseTransform.localPosition;
	}

	public void AnimateIn ()
	{
		caseLarge.SetActive(false);
		caseItem.SetActive(false);
		caseGold.SetActive(false);
		caseStack.SetActive(true);
		StartCoroutine(ScaleSub(myTransform, 0f, 1f));
	}

	public void Refresh (int casesLeft)
	{
		textCases.text = casesLeft.ToString();
	}

	public void AnimateCaseIn (bool isLast)
	{
		// The last case leaves the stack empty.
		if (isLast)
			caseStack.SetActive(false);
		caseTransform.localPosition = caseOriginalPosition;
		caseLarge.SetActive(true);
		StartCoroutine(ScaleSub(caseTransform, 0f, 1f));
	}

	/// <summary>
	/// A case holding a ring or pet (or a gold case shown the long way) shakes longer and harder
	/// before it opens; GameController waits 2.3 s for it, 1.25 s for a quick gold case.
	/// </summary>
	public void OpenCase (bool withItem)
	{
		if (withItem)
			StartCoroutine(OpenCaseSub(2.1f, 0.08f));
		else
			StartCoroutine(OpenCaseSub(1.1f, 0.04f));
	}

	private IEnumerator OpenCaseSub (float Seconds, float Intensity)
	{
		for (float t = 0f; t < Seconds; t += Time.deltaTime)
		{
			// The shake grows as the case is about to open.
			float shake = Intensity * (0.25f + t / Seconds);
			caseTransform.localPosition = caseOriginalPosition + new Vector3(Random.Range(-shake, shake), Random.Range(-shake, shake), 0f);
			yield return 0;
		}
		caseTransform.localPosition = caseOriginalPosition;
		caseLarge.SetActive(false);
	}

	public void ShowPet (Pet pet)
	{
		ShowItem(pet.GetTitle(), pet.GetDescription(), pet.iconNumber);
	}

	public void ShowRing (Ring ring)
	{
		ShowItem(ring.GetTitle(), ring.GetDescription(), ring.iconNumber);
	}

	private void ShowItem (string Title, string Description, int IconNumber)
	{
		textItemTitle.text = Title;
		textItemDescription.text = Description;
		imageItem.sprite = GameCore.core.storeIcons[IconNumber];
		caseItem.SetActive(true);
	}

	public void ShowGold (float gold)
	{
		textGold.text = gold.ToString("#0");
		caseGold.SetActive(true);
	}

	public void HideGold ()
	{
		caseGold.SetActive(false);
	}

	public void HideCaseItem ()
	{
		caseItem.SetActive(false);
	}

	public void AnimateAway ()
	{
		StartCoroutine(AnimateAwaySub());
	}

	private IEnumerator AnimateAwaySub ()
	{
		yield return StartCoroutine(ScaleSub(myTransform, 1f, 0f));
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Scales from From to To in 11 frames; the last assignment removes float drift.
	/// </summary>
	private IEnumerator ScaleSub (Transform target, float From, float To)
	{
		for (float x = 0; x < 1f; x += .1f)
		{
			float s = Mathf.Lerp(From, To, x);
			target.localScale = new Vector3(s, s, 1);
			yield return 0;
		}
		target.localScale = new Vector3(To, To, 1);
	}
}
