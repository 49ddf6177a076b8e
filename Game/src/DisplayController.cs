/*
 * Drives the in-game HUD from GameController.game. Update mirrors score, gold, distance, rage,
 * swing and life into UI elements every frame, and when a value differs from the copy kept in
 * lastScore, lastGold or lastLife, it starts a flash coroutine or redraws the life icons. A
 * coroutine started in Start ticks every 0.075 s to feed distance travelled into experience, blink
 * full rage and stick bars, and count messageTimer down by real elapsed time. Goal, level-up and
 * boss-reward banners wait until messageTimer is no longer positive and then claim it, so they
 * queue; boss and special announcements set it without waiting. Start also publishes the instance
 * in the static display field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class DisplayController : MonoBehaviour {
	public Text textScore;
	public Text textScoreBump;
	public ComboEffect comboContainer;
	public ComboEffect comboSpecialContainer;
	public Text textGold;
	public Text textGoldTotal;
	public Text textGoldBump;
	public Text textDistance;
	public Text textSpecial;
	public GameObject textSpecialPrefab;
	public GameObject goalCompletePrefab;
	public GameObject bossAnnouncePrefab;
	public GameObject bossRewardPrefab;
	public GameObject specialAnnouncePrefab;
	public GameObject levelUpPrefab;
	public GameObject livesDisplay;
	public Image rageBar;
	public Image stickBar;
	public ButtonEffect stickBarEffect;
	public Image[] lifeIcon;
	public Transform canvasTransform;
	public Transform textGoldTransform;
	public Transform livesDisplayTransform;
	public RectTransform textComboRectTransform;
	public RectTransform textScoreBumpRectTransform;
	public RectTransform textGoldBumpRectTransform;
	public GameObject goldTotalPanel;
	public Image foreground;
	public Color colorForeground = new Color(0f, 0f, 0f, 0.62f);
	public ButtonEffect stickBarFlash;
	public ButtonEffect rageBarFlash;
	
	/// <summary>
	/// There are eight icons of each kind, built once in Start; UpdateUI only toggles their enabled
	/// flags, which is why the lives shown are capped at eight.
	/// </summary>
	private Image[] fullLife = new Image[8];
	private Image[] emptyLife = new Image[8];
	private int originalScoreFontSize;
	private Color originalScoreColor;
	/// <summary>
	/// These hold the random tokens written by FlashGold and FlashScore; a coroutine that finds a
	/// different value after a yield knows a newer flash of the same kind has taken over.
	/// </summary>
	private float keyGoldFlash = 0f;
	private float keyScoreFlash = 0f;
	private float keyComboFlash = 0f;
	private float keySpecialFlash = 0f;
	private Vector3 lifeEffectOffset = new Vector3(0.25f, -0.35f, 0f);
	/// <summary>
	/// These start at 0, so the first UpdateUI frame where life, score or gold differs from 0
	/// triggers an icon redraw or a flash.
	/// </summary>
	private int lastLife;
	private float lastScore;
	private float lastGold;
	private GameController game;
	private bool heartbeatActive;
	/// <summary>
	/// These are cached and reused by the flash loops, so a step does not allocate a new wait
	/// object.
	/// </summary>
	private WaitForSeconds wait0_02 = new WaitForSeconds(0.02f);
	private WaitForSeconds wait0_03 = new WaitForSeconds(0.03f);
	public GameObject coin;
	public RectTransform coinRect;
	public Vector3 coinOriginalScale;
	public GameObject coinTotal;
	private Animator coinAnimator;
	private Animator coinAnimatorTotal;
	private Animator textGoldAnimator;
	private Animator textGoldAnimatorTotal;
	public static DisplayController display;
	private bool backgroundFlashing;
	/// <summary>
	/// Seconds until the current banner is done; PeriodicUpdate lowers it by real elapsed time, and
	/// the queued banner coroutines poll it.
	/// </summary>
	public float messageTimer = 0f;

	void Start () {
		display = this;
		this.originalScoreFontSize = this.textScore.fontSize;
		this.originalScoreColor = this.textScore.color;
		this.game = GameController.game;
		this.canvasTransform = this.game.canvas.transform;
		this.textGoldTransform = this.textGold.transform;
		this.textComboRectTransform = this.comboContainer.GetComponent<RectTransform>();
		this.textScoreBumpRectTransform = this.textScoreBump.rectTransform;
		this.textGoldBumpRectTransform = this.textGoldBump.rectTransform;
		this.livesDisplayTransform = this.livesDisplay.transform;

		StartCoroutine(this.PeriodicUpdate ());
		coinAnimator = this.coin.GetComponent<Animator>();
		coinAnimatorTotal = this.coinTotal.GetComponent<Animator>();
		textGoldAnimator = textGold.GetComponent<Animator>();
		textGoldAnimatorTotal = textGoldTotal.GetComponent<Animator>();
		coinRect = coin.GetComponent<RectTransform>();
		coinOriginalScale = coinRect.localScale;
		UpdateTotalGold(false);

		// Each slot gets an empty and a full icon stacked at the same spot, 27 units apart (slot 3
		// sits at x 81), both hidden until UpdateUI decides which one shows.
		for (int x = 0; x < 8; x++) {
			this.emptyLife[x] = Instantiate (lifeIcon[1]);
			this.emptyLife[x].transform.SetParent (this.livesDisplayTransform, false);
			this.emptyLife[x].rectTransform.anchoredPosition = new Vector2 (27 * x, 0);
			this.emptyLife[x].enabled = false;
			this.fullLife[x] = Instantiate (lifeIcon[0]);
			this.fullLife[x].transform.SetParent (this.livesDisplayTransform, false);
			this.fullLife[x].rectTransform.anchoredPosition = new Vector2 (27 * x, 0);
			this.fullLife[x].enabled = false;
		}
	}

	void Update () {
		UpdateUI();
	}

	public void ShowTotalGold (bool Show) {
		goldTotalPanel.SetActive (Show);
	}

	public IEnumerator PeriodicUpdate () {
		float lastStick = 0f;
		float lastRage = 0f;
		float lastDistance = 0f;
		float lastTime = Time.realtimeSinceStartup;
		while (true) {
			// Only the distance covered since the previous tick is passed; on the first tick
			// lastDistance is 0, so any distance already travelled is added in one go.
			GameController.game.AddExperience (0f, 0f, 0f, game.distance - lastDistance);

			// Handle Rage Flash
			if (game.player.rage == 1f) {
				if (lastRage < 1f) {
					this.rageBarFlash.Pulse();
				}
				if (this.rageBar.color == Color.white){
					this.rageBar.color = Color.clear;
				} else {
					this.rageBar.color = Color.white;
				}
			} else {
				this.rageBar.color = Color.white;
			}

			// Handle Stick Flash
			if (game.player.swing >= 1f) {
				if (lastStick < 1f) {
					this.stickBarFlash.Pulse();
					GameCore.core.PlaySound("StickFull");
					SpecialEffectController.specialEffects.InstantiateStickChargeEffect(game.player.myTransform.position + new Vector3(0.55f, -0.9f, 0f));
				}
				this.stickBarEffect.pulseButton = true;
			} else {
				this.stickBarEffect.Reset();
				this.stickBarEffect.pulseButton = false;
			}

			lastStick = game.player.swing;
			lastRage = game.player.rage;
			lastDistance = game.distance;
			// This uses realtimeSinceStartup rather than deltaTime, so banner timing keeps running
			// when the time scale changes.
			messageTimer -= Time.realtimeSinceStartup - lastTime;
			lastTime = Time.realtimeSinceStartup;
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.075f));
		}
	}

	public void UpdateUI () {
		this.textScore.text = this.game.score.ToString ();
		this.textGold.text = this.game.gold.ToString ();
		this.textDistance.text = this.game.distance.ToString (distanceFormat);
		this.rageBar.fillAmount = this.game.player.rage;
		this.stickBar.fillAmount = this.game.player.swing;
		// This is an exact float comparison; any change starts a new FlashScore, and a newer one
		// cancels an older one through keyScoreFlash.
		if (this.game.score != this.lastScore) {
			StartCoroutine(this.FlashScore(this.lastScore, this.game.score));
			this.lastScore = this.game.score;
		}
		if (this.game.gold != this.lastGold) {
			StartCoroutine(this.FlashGold(this.lastGold, this.game.gold));
			this.lastGold = this.game.gold;
			// The total shown is the saved profile gold plus the gold earned this run.
			UpdateTotalGold(false);
		}
		if (this.game.player.life != this.lastLife) {
			int maxLife;
			// This is clamped to eight because only eight icon pairs exist.
			if (this.game.player.maxLife <= 8) {
				maxLife = this.game.player.maxLife;
			} else {
				maxLife = 8;
			}
			for (int x = 0; x < maxLife; x++) {
				// Slot x stands for life x+1: with life 3 and maxLife 5, slots 0 to 2 show full
				// icons and slots 3 and 4 show empty ones.
				if (x + 1 > this.game.player.life) {
					this.emptyLife[x].enabled = true;
					this.fullLife[x].enabled = false;
				} else {
					this.emptyLife[x].enabled = false;
					this.fullLife[x].enabled = true;
				}

				// This marks the slot of the highest lost life: going from 4 to 3 lives sparks
				// slot 3, and a drop from 4 to 2 also sparks only slot 3.
				if (this.lastLife > game.player.life && x + 1 == this.lastLife) {
					Vector3 effectPos = this.emptyLife[x].transform.position + this.lifeEffectOffset;
					SpecialEffectController.specialEffects.InstantiateStarburstSmall(effectPos);
					SpecialEffectController.specialEffects.InstantiateElectricSparks(effectPos, 8);
				}
			}
			this.lastLife = this.game.player.life;
		}
	}

	/// <summary>
	/// ShowTotalOnly leaves out the current run's gold, showing the saved profile amount alone.
	/// </summary>
	public void UpdateTotalGold(bool ShowTotalOnly) {
		if (ShowTotalOnly) {
			textGoldTotal.text = "" + GameCore.core.profile.gold;
		} else {
			textGoldTotal.text = "" + (GameCore.core.profile.gold + game.gold);
		}
	}

	public void FadeInForeground () {
		// The enabled flag acts as a guard, so a second call while the overlay is already showing
		// does not restart the fade.
		if (!display.foreground.enabled) {
			display.foreground.enabled = true;
			StartCoroutine(this.FadeInForegroundSub());
		}
	}

	private IEnumerator FadeInForegroundSub () {
		// The fade steps 0.1 per frame, so it lasts about ten frames and its duration follows the
		// frame rate.
		for (float pct = 0f; pct <= 1f; pct += 0.1f) {
			display.foreground.color = Color.Lerp(Color.clear, colorForeground, pct);
			yield return 0;
		}
		yield break;
	}

	public void FadeOutForeground () {
		if (display.foreground.enabled) {
			StartCoroutine(this.FadeOutForegroundSub());
		}
	}

	private IEnumerator FadeOutForegroundSub () {
		for (float pct = 0f; pct <= 1f; pct += 0.1f) {
			display.foreground.color = Color.Lerp(colorForeground, Color.clear, pct);
			yield return 0;
		}
		// Disabling the overlay at the end lets the next FadeInForeground pass its guard.
		display.foreground.enabled = false;
		yield break;
	}

	public IEnumerator FlashScore (float previous, float current) {
		// Random token. A newer flash overwrites keyScoreFlash, the older coroutine sees the
		// mismatch and exits, and only the newest one restores font size and colour.
		float key = Random.Range (0f, 10000f);
		this.keyScoreFlash = key;
		float start = this.textScore.fontSize;
		float pct = 0f;
		// The extra font size is 0.033 per point gained, capped at 40; because it starts from the
		// current size, a flash that interrupts another keeps the already enlarged text.
		float amt = (current - previous) * 0.033f;
		if (amt > 40f) amt = 40f;
		// The step is sized so the shrink takes about 25 steps of 0.02 s: with an original size of
		// 40 and a gain of 300, amt is 9.9, delta is 0.396, and x runs from 49.9 down to 40 in 26
		// steps.
		float delta = ((start - this.originalScoreFontSize) + amt) * 0.04f;
		this.textScoreBumpRectTransform.anchoredPosition = new Vector3 (this.textScoreBumpRectTransform.anchoredPosition.x, -110f);
		// This shows the gain before the multiplier and appends the multiplier when it is above 1,
		// so a gain of 300 at x3 reads "+100 x 3".
		this.textScoreBump.text = "+" + ((current - previous) / game.multiplier).ToString ();
		if (game.multiplier > 1f) {
			this.textScoreBump.text += " x " + game.multiplier;
		}
		this.textScoreBump.enabled = true;
		amt = start + amt;
		for (float x = amt; x >= this.originalScoreFontSize; x -= delta) {
			// pct runs from 1 at the largest size to 0 at the original; it brightens each colour
			// channel by up to 0.5, and below it moves the bump text from -110 down to -130 while
			// the bump's alpha falls with it.
			pct = (x - this.originalScoreFontSize) / (amt - this.originalScoreFontSize);
			this.textScore.color = new Color (this.originalScoreColor.r + (pct * 0.5f),
			                                  this.originalScoreColor.g + (pct * 0.5f),
			                                  this.originalScoreColor.b + (pct * 0.5f),
			                                  this.originalScoreColor.a);
			// The displayed size is capped at 120, while x keeps its larger value for the pct
			// ramp.
			if (x > 120f) {
				this.textScore.fontSize = 120;
			} else {
				this.textScore.fontSize = Mathf.CeilToInt (x);
			}
			yield return this.wait0_02;
			if (key != this.keyScoreFlash) {
				break;
			}
			this.textScoreBumpRectTransform.anchoredPosition = new Vector3 (this.textScoreBumpRectTransform.anchoredPosition.x, -110f - (20f * (1f - pct)));
			this.textScoreBump.color = new Color (this.textScoreBump.color.r, this.textScoreBump.color.g, this.textScoreBump.color.b, pct);
		}
		if (key == this.keyScoreFlash) {
			this.textScore.fontSize = this.originalScoreFontSize;
			this.textScore.color = this.originalScoreColor;
			this.textScoreBump.enabled = false;
		}
	}

	public void FlashCombo () {
		if (game.combo != 1) {
			StartCoroutine(this.comboContainer.Flash(this.game.combo, game.combo + "x", "", 1f));
		}
	}

	public IEnumerator FlashGold (float previous, float current) {
		// The gain is scaled down as speed rises: at speed 1 a gain of 20 gives 4, which plays the
		// coin sound, while at speed 3 it gives 2, which does not; values above 2 are capped at 9.
		float amt = (current - previous) / (5f + (game.speed - 1f) * 2.5f);
		if (amt > 2f) {
			GameCore.core.PlaySound("CoinSmall");
			if (amt > 9f) {
				amt = 9f;
			}
		}
		coinAnimator.SetTrigger("Flash");
		coinAnimatorTotal.SetTrigger("Flash");
		textGoldAnimator.SetTrigger("Flash");
		textGoldAnimatorTotal.SetTrigger("Flash");
		// Two bursts of twinkles, (int)amt each and 0.03 s apart, run before the bump animation
		// starts.
		for (int x = 0; x < 2; x++) {
			SpecialEffectController.specialEffects.InstantiateTwinkle(textGoldTransform.position, (int)amt); 
			yield return wait0_03;
		}

		float key = Random.Range (0f, 10000f);
		keyGoldFlash = key;
		float pct = 0f;
		if (amt > 30f) amt = 30f;
		textGoldBumpRectTransform.anchoredPosition = new Vector3(textGoldBumpRectTransform.anchoredPosition.x, -110f);
		textGoldBump.text = "+" + (current - previous);
		textGoldBump.enabled = true;
		for (float x = 0f; x <= 30f; x++) {
			// The coin swell decays over 31 frames: with amt 4 it is 0.03 × 30/5 = 0.18 on the
			// first frame and 0 on the last, and amounts under 2 give no swell.
			float animateAmt = ((amt - 1f < 1) ? 0f : amt - 1f) * 0.01f * ((30f - x) / (5f + x / 2f));
			coinRect.localScale = new Vector3(coinOriginalScale.x + animateAmt, coinOriginalScale.y + animateAmt, 0f);
			pct = x / 30f;
			yield return 0;
			if (key != keyGoldFlash) break;
			// After the first frame the bump text jumps to -147 and then drifts 14 units lower
			// while fading out.
			textGoldBumpRectTransform.anchoredPosition = new Vector3(textGoldBumpRectTransform.anchoredPosition.x, -147f - 14f * pct);
			textGoldBump.color = new Color(textGoldBump.color.r, textGoldBump.color.g, textGoldBump.color.b, 1f - pct);
		}
		
		if (key == keyGoldFlash) {
			textGoldBump.enabled = false;
		}
	}

	public void FlashSpecial (string Text, float Delay, float Strength) {
		StartCoroutine(this.FlashSpecialSubPrefab (Text, Delay, Strength));
	}

	public void FlashComboSpecial (float Combo, float Multiplier, float Delay, float Strength) {
		// The main text is the product and the second string shows both factors, so 4 and 2.5 give
		// "10" with "4 x 2.5".
		StartCoroutine(comboSpecialContainer.Flash (Strength * 5f, (Combo * Multiplier).ToString (), Combo + " x " + Multiplier, 0.5f));
	}

	public IEnumerator FlashSpecialSubPrefab (string Text, float Delay, float Strength) {
		// WaitForSeconds follows the game time scale, unlike the helper waits used by the banners.
		yield return new WaitForSeconds(Delay);
		GameObject obj = Instantiate (this.textSpecialPrefab);
		Text objText = obj.GetComponent<Text>();
		RectTransform objRect = objText.rectTransform;

		obj.transform.SetParent (this.canvasTransform);
		// Being first among the canvas children draws the text behind the other HUD elements.
		obj.transform.SetAsFirstSibling ();
		// Strength 1 gives a scale of 1.0 and Strength 2 gives 1.09.
		float sizeScale = 0.91f + (Strength * 0.09f);
		objRect.localScale = new Vector3 (sizeScale, sizeScale, sizeScale);
		objRect.anchoredPosition = GameCore.RandomVector2(0f, 200f, 0f, 150f);
		objText.text = Text;
		objText.enabled = true;
		// In the pop-in phase the text starts 0.25 above sizeScale and shrinks back, taking about
		// 26 frames at Strength 1, with a higher Strength making it slower; only x and y change,
		// and z stays at sizeScale.
		for (float pct = 1f; pct >= 0f; pct -= 0.0395f / Strength) {
			objRect.localScale = new Vector3(sizeScale + (pct * 0.25f), sizeScale + (pct * 0.25f), sizeScale);
			yield return 0;
			objRect.Translate(0f, -0.007f, 0f);
		}
		// The fade phase takes about 14 frames at Strength 1, shrinking by up to 0.125 while the
		// text goes from white to clear; both phases move it slightly down each frame.
		for (float pct = 1f; pct >= 0f; pct -= 0.075f / Strength) {
			objRect.localScale = new Vector3(sizeScale - ((1f - pct) * 0.125f), sizeScale - ((1f - pct) * 0.125f), sizeScale);
			objText.color = Color.Lerp(Color.white, Color.clear, 1f - pct);
			yield return 0;
			objRect.Translate(0f, -0.007f, 0f);
		}
		Destroy (obj);
		yield break;
	}

	public void FlashGoalComplete (SuperPuckJamData.Goal goal) { 
		StartCoroutine(this.FlashGoalCompleteSub(goal));
	}

	public IEnumerator FlashGoalCompleteSub (SuperPuckJamData.Goal goal) {
		// This polls every 0.5 s until no other banner holds messageTimer, then claims it for 4 s,
		// which covers the 3 s hold and the 0.5 s fade-out.
		while (messageTimer > 0f) {
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.5f));
		}
		messageTimer = 4f;
		GameObject obj = Instantiate (this.goalCompletePrefab);
		GoalComplete objGoal = obj.GetComponent<GoalComplete>();
		RectTransform objRect = obj.GetComponent<RectTransform>();
		FadeInOut objFade = obj.GetComponent<FadeInOut>();

		objRect.SetParent (this.canvasTransform);
		objRect.localScale = new Vector3 (1f, 1f, 1f);
		objRect.anchoredPosition = new Vector2 (0f, 100f);
		GameCore.core.PlaySound("Success");
		objGoal.Refresh(goal);
		objFade.FadeIn(0.5f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (3f));
		objFade.FadeOut(0.5f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.5f));
		Destroy(obj);
		yield break;
	}

	public void FlashBossAnnounce (string BossName, string Title) { 
		StartCoroutine(this.FlashBossAnnounceSub(BossName, Title));
	}

	public IEnumerator FlashBossAnnounceSub (string BossName, string Title) {
		// This does not wait for messageTimer, so a boss announcement can overlap a banner already
		// on screen; it still sets the timer, so queued banners wait for it.
		messageTimer = 3f;
		GameObject obj = Instantiate (this.bossAnnouncePrefab);
		GoalComplete objGoal = obj.GetComponent<GoalComplete>();
		RectTransform objRect = obj.GetComponent<RectTransform>();
		FadeInOut objFade = obj.GetComponent<FadeInOut>();
		
		objRect.SetParent (this.canvasTransform);
		objRect.localScale = new Vector3 (1f, 1f, 1f);
		objRect.anchoredPosition = new Vector2 (0f, 100f);
		objGoal.RefreshBoss(BossName, Title);
		objFade.FadeIn(0.5f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (2f));
		objFade.FadeOut(0.75f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.75f));
		Destroy(obj);
		yield break;
	}

	public void FlashLevelUp () {
		StartCoroutine(this.FlashLevelUpSub());
	}

	public IEnumerator FlashLevelUpSub () {
		// Queued like the goal banner; the 5 s claim covers the 3.5 s hold and the 0.75 s
		// fade-out.
		while (messageTimer > 0f) {
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.5f));
		}
		
		messageTimer = 5f;
		GameObject obj = Instantiate (this.levelUpPrefab);
		LevelBar levelBar = obj.transform.Find("LevelBox").GetComponent<LevelBar>();
		RectTransform objRect = obj.GetComponent<RectTransform>();
		FadeInOut objFade = obj.GetComponent<FadeInOut>();
		
		objRect.SetParent (this.canvasTransform);
		objRect.localScale = new Vector3 (1f, 1f, 1f);
		objRect.anchoredPosition = new Vector2 (0f, 100f);
		// The bar starts one level below the profile's level before LevelUp is called.
		levelBar.currentLevel = GameCore.core.profile.level - 1f;
		objFade.FadeIn(0.4f);
		levelBar.LevelUp();
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (3.5f));
		objFade.FadeOut(0.75f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.75f));
		Destroy(obj);
		yield break;
	}

	public void FlashBossReward (string Reward, string Title) { 
		StartCoroutine(this.FlashBossRewardSub(Reward, Title));
	}

	public IEnumerator FlashBossRewardSub (string Reward, string Title) {
		while (messageTimer > 0f) {
			yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.5f));
		}
		// The 4.5 s claim matches the 3.5 s hold plus the 0.75 s fade-out.
		messageTimer = 4.5f;
		GameObject obj = Instantiate (this.bossRewardPrefab);
		GoalComplete objGoal = obj.GetComponent<GoalComplete>();
		RectTransform objRect = obj.GetComponent<RectTransform>();
		FadeInOut objFade = obj.GetComponent<FadeInOut>();
		
		objRect.SetParent (this.canvasTransform);
		objRect.localScale = new Vector3 (1f, 1f, 1f);
		objRect.anchoredPosition = new Vector2 (0f, 100f);
		objGoal.RefreshBoss(Reward, Title);
		objFade.FadeIn(0.5f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (3.5f));
		objFade.FadeOut(0.75f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.75f));
		Destroy(obj);
		yield break;
	}

	public void FlashSpecialAnnounce (string Text) { 
		StartCoroutine(this.FlashSpecialAnnounceSub(Text));
	}

	public IEnumerator FlashSpecialAnnounceSub (string Text) {
		// Like the boss announcement, this claims the timer without waiting; it has no fade-in,
		// stays for 0.5 s and then fades out over 1.5 s.
		messageTimer = 2.5f;
		GameObject obj = Instantiate (this.specialAnnouncePrefab);
		GoalComplete objGoal = obj.GetComponent<GoalComplete>();
		RectTransform objRect = obj.GetComponent<RectTransform>();
		FadeInOut objFade = obj.GetComponent<FadeInOut>();

		objRect.SetParent (this.canvasTransform);
		objRect.localScale = new Vector3 (1f, 1f, 1f);
		objRect.anchoredPosition = new Vector2 (0f, 100f);
		objGoal.RefreshSpecial(Text);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (0.5f));
		objFade.FadeOut(1.5f);
		yield return StartCoroutine(GameCore.core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds (1.5f));
		GameObject.Destroy(obj);
		yield break;
	}

	/// <summary>
	/// One decimal place with at least one integer digit: 12.345 shows as 12.3 and 0.5 as 0.5.
	/// </summary>
	public const string distanceFormat = "#0.0";

	public void Heartbeat () {
		// heartbeatActive allows one loop at a time; it clears when the loop ends, so a later call
		// can start a new one.
		if (!this.heartbeatActive) {
			StartCoroutine(this.HeartbeatSub());
		}
	}

	public IEnumerator HeartbeatSub () {
		heartbeatActive = true;
		WaitForSeconds wait = new WaitForSeconds(1f);
		// The condition is checked once per second, so the red flash and the sound repeat while
		// the player has exactly one life and the game is not over.
		while (game.player.life == 1 && !game.gameOver) {
			GameCore.core.FlashForeground (0.25f, 0.25f, Color.red, 0.3f, false);
			GameCore.core.PlaySound("Heartbeat");
			yield return wait;
		}
		heartbeatActive = false;
		yield break;
	}
}
