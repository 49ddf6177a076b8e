/*
 * Shows a popup message card built from an ActiveMessage. Initialize fills in the text, shows the
 * dismiss button only when the message is cancelable, and may first download a background image;
 * either way it then runs Display. Display stretches the card over its parent, sets up the weekly
 * goal panel if needed, and scales the card in with an overshoot. Only after that does it grant
 * coins and play sounds. Both buttons end in DismissSub, which shrinks and destroys the card, so
 * Initialize must run before Click reads activeMessage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SuperPuckJamData;

public class ActiveMessageController : MonoBehaviour {

	public RectTransform myTransform;
	public ActiveMessage activeMessage;
	public Text title, message;
	public Image background;
	public Button buttonMain, buttonDismiss;
	public GoalPanel goalPanel;

	// Use this for initialization
	void Start () {
		buttonDismiss.onClick.AddListener(delegate {Dismiss();});
		buttonMain.onClick.AddListener(delegate {Click();});
	}

	public void Initialize(ActiveMessage activeMessage) {
		this.activeMessage = activeMessage;
		title.text = activeMessage.title;
		// Each ".|" pair, period included, becomes a line break, so "Hi.|Bye" shows as "Hi" and
		// "Bye" on two lines.
		message.text = activeMessage.message.Replace(".|","\n");

		buttonDismiss.gameObject.SetActive(activeMessage.cancelable);

		if (!string.IsNullOrEmpty(activeMessage.imageUrl)) {
			StartCoroutine(LoadImage(activeMessage.imageUrl, activeMessage.preserveAspect));
		} else {
			StartCoroutine(Display());
		}
	}

	IEnumerator LoadImage(string url, bool preserveAspect = true) {
		WWW www = new WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			// Each read of www.texture makes a new texture, so it is read once.
			Texture2D texture = www.texture;
			background.sprite = Sprite.Create (texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100);
			background.type = Image.Type.Simple;
			background.color = Color.white;
			background.preserveAspect = preserveAspect;
		}
		www.Dispose();
		// Display runs whether or not the download failed; on error the background keeps whatever
		// sprite it already had.
		StartCoroutine(Display());
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void Dismiss() {
		StartCoroutine(DismissSub());
	}

	public void Click() {
		// The link, if there is one, opens first, and the card is dismissed in both cases.
		if (!string.IsNullOrEmpty(activeMessage.linkUrl)) {
			Application.OpenURL(activeMessage.linkUrl);
		}
		Dismiss();
	}
	
	IEnumerator DismissSub() {
		// At 9 units per second the shrink from 1 to 0 takes about 0.11 s.
		for (float newScale = 1f; newScale >= 0f; newScale -= 9f * Time.deltaTime) {
			myTransform.localScale = new Vector3(newScale, newScale, 1f);
			yield return 0;
		}
		gameObject.SetActive(false);
		Destroy(gameObject);
	}

	IEnumerator Display() {
		gameObject.SetActive(true);
		// An inset of -10 places the card 10 units below the parent's bottom edge while matching
		// the parent's height.
		myTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -10f, myTransform.parent.GetComponent<RectTransform>().rect.height);
		myTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, myTransform.parent.GetComponent<RectTransform>().rect.width);
		if (activeMessage.actionType == "weekly") {
			goalPanel.gameObject.SetActive(true);
			goalPanel.SetWeeklyMode();
			RectTransform goalPanelTransform = goalPanel.GetComponent<RectTransform>();
			// For an 800x600 card this gives 700/465*0.61 ≈ 0.92, which is kept; for 600x600 it
			// gives 500/465*0.61 ≈ 0.66, which is raised to the 0.9 floor.
			float scaleAmount = (myTransform.rect.width - 100f)/(myTransform.rect.height - 110f - 25f) * 0.61f;
			if (scaleAmount < 0.9f) {
				scaleAmount = 0.9f;
			}
			goalPanelTransform.localScale = new Vector3(scaleAmount, scaleAmount, 1f);
		}
		// The card grows at 5 per second up to 1.15 (about 0.23 s), then settles back at 2.75 per
		// second.
		for (float newScale = 0f; newScale <= 1.15f; newScale += 5f * Time.deltaTime) {
			myTransform.localScale = new Vector3(newScale, newScale, 1f);
			yield return 0;
		}
		for (float newScale = 1.15f; newScale >= 1f; newScale -= 2.75f * Time.deltaTime) {
			myTransform.localScale = new Vector3(newScale, newScale, 1f);
			yield return 0;
		}
		// The loops stop on whatever step passes their bound, so the scale is snapped to exactly 1
		// here.
		myTransform.localScale = new Vector3(1f, 1f, 1f);

		// Coins and sounds come only after the scale-in ends; if the card is destroyed before
		// then, Unity stops this coroutine and neither happens.
		if (activeMessage.addGold != 0) {
			GameCore.core.AdjustCoins(activeMessage.addGold);
		}
		if (!string.IsNullOrEmpty(activeMessage.audio)) {
			// The audio field is a semicolon-separated list, and every entry plays in the same
			// frame.
			foreach (string s in activeMessage.audio.Split(';')) {
				GameCore.core.PlaySound(s);
			}
		}
	}
}
