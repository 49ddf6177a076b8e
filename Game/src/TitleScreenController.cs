using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Heyzap;
using System.Text;

/// <summary>
/// One controller serves every menu scene: title, main menu, shops, help, statistics, level
/// progress and game over. Start branches on screenType, and methods for other screens are wired to
/// buttons in their scenes. It keeps the latest instance in the static title and works on the
/// profile held by GameCore.core.
/// </summary>
public class TitleScreenController : MonoBehaviour
{	
	private const string colorPrefixGreen = "<color=#77FF77>";
	private const string colorPrefixCyan = "<color=#55FFFF>";
	private const string colorPrefixBlue = "<color=#AAAAAA>";
	private const string colorPrefixYellow = "<color=#FCBF26>";
	private const string colorSuffix = "</color>";
	
	/// <summary>
	/// Cached because TwinkleCoin waits on it every quarter second for the whole life of the scene.
	/// </summary>
	private WaitForSeconds wait0_25 = new WaitForSeconds(0.25f);
	
	public GoogleAnalyticsV3 googleAnalytics;
	
	/// <summary>
	/// Shared overlay used for scene fades, the 50% dim behind dialogs, and FlashBackground. Every
	/// Hide and Confirm method leaves it disabled and clear.
	/// </summary>
	public Image foreground;
	/// <summary>
	/// Fades alongside foreground only when a game is started.
	/// </summary>
	public Image foregroundMode;
	
	/// <summary>
	/// Shows profile.gold and is the spawn point for twinkles; it needs an Animator with a Flash
	/// trigger.
	/// </summary>
	public Text textGold;
	
	/// <summary>
	/// In shop scenes this canvas also hosts the buy, sell and upgrade confirmation.
	/// </summary>
	public Canvas SettingsCanvas;
	public Canvas ModeCanvas;
	/// <summary>
	/// Shared by the reward-ad failure and the cannot-equip message; it needs a child named
	/// ItemTitle with a Text.
	/// </summary>
	public Canvas ErrorCanvas;
	public Canvas RenameCanvas;
	public Canvas MainCanvas;
	
	public Slider MusicVolume;
	public Slider EffectsVolume;
	public Slider GraphicQuality;
	
	public Toggle InvertAxis;
	public Toggle ShowTutorial;
	public Toggle HideQuitConfirm;
	public Toggle CameraShake;
	public Toggle RememberGameMode;
	public Toggle RememberGameModeMain;
	
	public Text Version = null;
	
	/// <summary>
	/// Hidden tap counters; each resets to 0 when its threshold is reached, and all start at 0 with
	/// every scene.
	/// </summary>
	private int profileResetCount = 0;
	private int enableDebugCount = 0;
	private int enableAdsCount = 0;
	
	public GameObject coin;
	public GameObject twink = null;
	
	/// <summary>
	/// Static so the menu music survives scene loads; see Start.
	/// </summary>
	public static AudioSource audioStatic;
	public Camera cameraMain;
	public AudioSource audioMain;
	
	/// <summary>
	/// Cycles 0 to 5 in LoadStatistics.
	/// </summary>
	private int statisticsMode = 0;
	/// <summary>
	/// 0 upgrades, 1 special attacks, 2 equipment, 3 consumables, 4 level rewards. ToggleStoreType
	/// cycles only 0, 1 and 2.
	/// </summary>
	private int storeMode = 0;
	
	/// <summary>
	/// Parts of the one confirmation dialog reused by buy, sell and upgrade.
	/// </summary>
	public Text confirmText = null;
	public Text confirmCostText = null;
	public Text confirmTitleText = null;
	public Text confirmCancelText = null;
	public Image confirmCoin = null;
	public Button confirmButton = null;
	
	public InputField renameText = null;
	public Button renameButton = null;
	
	/// <summary>
	/// Reused by screen: the game-over counters, the store heading, and the statistics heading and
	/// switch label.
	/// </summary>
	public Text statScore = null;
	public Text statCoin = null;
	public Text statDistance = null;
	
	/// <summary>
	/// Index 0 is the score label, 1 gold, 2 distance.
	/// </summary>
	public Text[] bestLabels = null;
	
	/// <summary>
	/// Holds store rows and statistic rows; its height is set from itemPosition as rows are added.
	/// </summary>
	public RectTransform itemPanel = null;
	public GameObject itemPrefab = null;
	public GameObject categoryPrefab = null;
	public GameObject subtextPrefab = null;
	/// <summary>
	/// Needs an ActiveMessageController.
	/// </summary>
	public GameObject activeMessagePrefab = null;
	
	/// <summary>
	/// In rows, not pixels: 63 pixels per row for store items and 45 for statistics.
	/// </summary>
	private float itemPosition = 0f;
	/// <summary>
	/// Indent depth for the next store row, 12 pixels per step.
	/// </summary>
	private float requiredIndent = 0f;
	
	/// <summary>
	/// Set to 1 plus the active events' amounts by ProcessEventModifiers, which Start calls as its
	/// last step.
	/// </summary>
	private float masterStoreDiscount = 0f;
	
	private float masterUpgradeItemDiscount = 0f;
	
	public float masterGoldModifierGoals = 1f;
	
	public GameObject storeHeader = null;
	public GameObject storeHeaderButton = null;
	public GameObject itemCanvas = null;
	public GameObject storeTypePanel = null;
	
	public Button nextPage = null;
	public Button previousPage = null;
	
	public Button leaderboardButton = null;
	public Button achievementButton = null;
	
	/// <summary>
	/// Also serves the coin shop as the marker that the cash store is not ready yet.
	/// </summary>
	public Button socialAuthenticateButton = null;
	public Button showRewardAd = null;
	
	public GameObject[] helpPages;
	
	/// <summary>
	/// Index into helpPages. NextPage and PreviousPage do not clamp it; the page buttons are
	/// disabled at either end.
	/// </summary>
	public int currentPage = 0;
	public Text pageLabel = null;
	
	public GameObject tooltip = null;
	
	public Text events = null;
	public GameObject eventsView = null;
	
	/// <summary>
	/// Rows owned by this controller; ResetStoreItems destroys them before every rebuild.
	/// </summary>
	public List<StoreItem> storeItems;
	public List<StatisticsItem> statisticItems;
	
	/// <summary>
	/// Compared case-sensitively in Start against TitleScreen, MainMenu, Help, HowToPlay, Credits,
	/// Leaderboards, CoinShop, GameOver, Statistics and Level. It is also logged as the analytics
	/// screen name.
	/// </summary>
	public string screenType;
	
	/// <summary>
	/// Set in Start; the controller of the most recently started scene.
	/// </summary>
	public static TitleScreenController title;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{
		// Any exception skips the rest of Start and is logged through GameCore.core.LogException.
		try
		{
			//Set the title.
			title = this;
			
			//Remove any other Listeners for CoinsChanged on GameCore and add 1.
			GameCore.core.CoinsChanged.RemoveAllListeners();
			// Every menu scene's controller registers here. Clearing first leaves exactly one
			// listener on GameCore.core.CoinsChanged, so listeners added by controllers of earlier
			// screens don't stay attached and don't run once per screen visited.
			GameCore.core.CoinsChanged.AddListener(() => 
			{
				CoinsChanged();
			});
			
			//If music is not already playing, set it to what the profile says and continue, otherwise stop it.
			if (audioStatic == null)
			{
				// Only the first scene that finds audioStatic null keeps its AudioSource.
				// DontDestroyOnLoad carries it into later scenes, and those scenes stop their own
				// audioMain in the else branch so two tracks never play together. StartGameSub
				// destroys audioStatic before loading the game scene. A destroyed Unity object
				// compares equal to null, so the next menu scene adopts its own source here again.
				DontDestroyOnLoad(audioMain);
				audioStatic = audioMain;
				
				// The profile volume is applied only when a source is adopted; later changes
				// arrive through SaveSettings.
				audioStatic.volume = GameCore.core.profile.settings.musicVolume;
			}
			else { audioMain.Stop (); }
			
			//If googleAnalytics is set, log the screen.
			if (googleAnalytics != null) { googleAnalytics.LogScreen (screenType); }
			
			//Load or hide bannerAds for advertising based on the current screen.
			if (screenType == "MainMenu" || screenType == "Help" || screenType == "HowToPlay" || screenType == "Credits" || screenType == "Leaderboards") { GameCore.core.LoadBannerAd(); }
			else { GameCore.core.HideBannerAds (); }
			
			//Initialize iAP on the CoinStore unless it hasn't finished, and check again in about 3 seconds.
			if (screenType == "CoinShop")
			{
				// The first attempt runs at once; the coroutine below retries while the store
				// still reports not ready.
				TryInitializeCashStore ();  
				StartCoroutine(TryInitializeCashStoreAgain());

				//If a reward video is not available, disable that button, otherwise cache the next available video.
				if (!GameCore.core.RewardAdAvailable()) { showRewardAd.interactable = false; }
				else { HZIncentivizedAd.Fetch(); }
			}
			else { GameCore.core.DisableCashStore (); }
			

			//If screenType is MainMenu...
			if (screenType == "MainMenu")
			{
				//Load the values based on what the user has set.
				LoadSettings ();

				//Run a check to see if any events need to be run deactivated, and if so, set them.
				ProcessEvents ();

				//Hide the foreground (Fade).
				foreground.enabled = false;

				//If the number of purchased upgrades is less than 3 and the user can afford 1000 + 1000 * the number purchased...
				if (GameCore.core.profile.statisticsTotals.upgradesPurchased < 3 && GameCore.core.profile.gold >= 1000 + GameCore.core.profile.statisticsTotals.upgradesPurchased * 1000)
				{ 
					//Show the tooltip for helping your buddy out.
					tooltip.SetActive (true); 
				}

				//Otherwise, if the number of upgrades purchased is greater than 2 but less than 40 and the user can afford 2500 * the number of upgrades purchased, there's a 25% chance the tooltip shows up.
				if (GameCore.core.profile.statisticsTotals.upgradesPurchased > 2 && GameCore.core.profile.statisticsTotals.upgradesPurchased < 40 && GameCore.core.profile.gold >= GameCore.core.profile.statisticsTotals.upgradesPurchased * 2500 && UnityEngine.Random.Range (0f, 1f) < .25f)
				{
					//Show the tooltip for helping your buddy out.
					tooltip.SetActive (true);
				}
				
				//Lastly, if the user still has tons of gold but hasn't bought 40 upgrades, show the tooltip with the caption that one should stash their gold.
				if (GameCore.core.profile.gold >= 100000 && GameCore.core.profile.statisticsTotals.upgradesPurchased < 40) 
				{ 
					//Show the tooltip for helping your buddy out.
					tooltip.SetActive (true);
				}
				
				//Process the active Messages list.
				ProcessActiveMessages ();
			}
			
			//Otherwise, if the screenType equals leaderboards, continuously authenticate them with Game Services.
			if (screenType == "Leaderboards") { StartCoroutine (LeaderboardValidation ()); }
			
			//If the screenType is NOT TitleScreen, update the UI and start the twinkly goods.
			if (screenType != "TitleScreen") 
			{
				// Every screen except the title shows the gold counter and keeps it twinkling
				// until the scene unloads.
				UpdateUI ();

				StartCoroutine (TwinkleCoin ());
			}
			
			//Call social authentication with silence or without.
			if (screenType == "TitleScreen" || screenType == "MainMenu") { GameCore.core.SocialAuthenticate (false); }
			
			//Process game over statistics for GameOver screenType.
			if (screenType == "GameOver") 
			{ 
				//Record the game as played.
				GameCore.core.gamesPlayedSinceBackup++;
				
				//If ten games have been played, recompute the daily backup and reset the count.
				if (GameCore.core.gamesPlayedSinceBackup >= 10)
				{
					//Record that backup was recomputed in an exception.
					GameCore.core.LogException (new Exception ("Profile Backup"), false);
					
					//And reset count.
					GameCore.core.gamesPlayedSinceBackup = 0;
				}
				
				//Start the ads and the game over statistics.
				StartCoroutine (ShowInterstitialAds());
				// The backup counter above counts every game-over screen; at 10 it logs once and
				// restarts from 0.
				ProcessGameOverStatistics (); 
			}

	        //If the screen type is statistics, load statistics.
	        if (screenType == "Statistics")
	        {
	            //Load the statistics.
	            LoadStatistics();
	        }
			
			//If the screen type is level, load level progress.
			if (screenType == "Level") { LoadLevelProgress (); }
			
			//Setup the event modifiers.
			ProcessEventModifiers ();
		}
		catch (Exception e) { GameCore.core.LogException (e, true); }
	}
	
	/// <summary>
	/// Shows the interstitial ads.
	/// </summary>
	public IEnumerator ShowInterstitialAds()
	{
		//Randomly play the ads...
		bool showAd = true;
		
		//If an ad was shown last time, reset the count and skip this time.
		if (GameCore.core.adsShown > 0) { GameCore.core.adsShown = 0; showAd = false; }
		
		//If an ad is available and randomly shown...
		if (showAd && !GameCore.core.profile.hideAds && UnityEngine.Random.Range (0f, 1f) < .25f)
		{
			//Start a loop that will repeat 6 times at most.
			for (int x = 0; x < 6; x++)
			{
				//Video ads are more fun.
				if (HZVideoAd.IsAvailable () && UnityEngine.Random.Range (0f, 1f) < .33f)
				{
					//Increase the count and show the video.
					GameCore.core.adsShown++;
					// adsShown is raised before showing, so the break check after this branch sees
					// it. A shown ad makes the next game-over skip ads and reset the count. Ads
					// therefore come at most every other game over, with a 25% chance each time
					// and up to six tries .25 s apart.
					HZVideoAd.Show ();
				}
				//If a video isn't available, show an interstitial.
				else if (HZInterstitialAd.IsAvailable ())
				{
					//Increase the count and show the interstitial.
					GameCore.core.adsShown++;
					HZInterstitialAd.Show ();
				}
				
				//If the ad was shown, stop the loop.
				if (GameCore.core.adsShown > 0) { break; }
				//Otherwise, wait a quarter of a second and try again.
				else { yield return new WaitForSeconds (.25f); }
			}
		}
		
		//Kill it.  Kill this loop!
		yield return 0;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		//If the user has a keyboard...
		if (Input.GetKey(KeyCode.Escape))
		{
			//When they press esc (back), quit this sucker!
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Tests the ads.
	/// </summary>
	public void TestAds()
	{
		//If debugMode is on for this user, increase the count.
		if (PlayerPrefs.GetInt ("DebugMode") == 1) { enableAdsCount++; }
		
		//If 10, reveal the secret test suite!
		if (enableAdsCount == 10) { Heyzap.HeyzapAds.ShowMediationTestSuite (); enableAdsCount = 0; }
	}
	
	/// <summary>
	/// Updates the user interface.
	/// </summary>
	public void UpdateUI()
	{
		//Setup the text for showing gold.
		textGold.text = GameCore.core.profile.gold.ToString(); 
	}
	
	/// <summary>
	/// Raises the coins changed event.
	/// </summary>
	public void CoinsChanged()
	{
		//Update the UI instantly.
		UpdateUI ();
		
		//Make it shine!
		for (float x = 0; x < 12; x++)
		{
			//Twink nice and nice.
			InstantiateTwinkle (textGold.transform.position);
		}
		
		//Play one last Beep.
		GameCore.core.PlaySound ("Coins");
	}
	
	/// <summary>
	/// Twinkles the coins.
	/// </summary>
	/// <returns>The coin.</returns>
	public IEnumerator TwinkleCoin()
	{
		//We shouldn't die in this so just use another while...
		while (true)
		{
			//Anyways! Check for a chance of a single sparkle on the money.
			if (UnityEngine.Random.Range (0f, 1f) < .1f) 
			{
				//Start a loop...
				for (float x = 0; x < 2; x++)
				{
					//Twink nice and nice.
					InstantiateTwinkle (textGold.transform.position);
				}
			}
			
			//Randomly flash the gold and coins to attract attention.
			if (UnityEngine.Random.Range (0f, 1f) < .14f) 
			{
				// Rolled every .25 s: the 10% sparkle pair gives about 0.4 bursts a second and the
				// 14% flash about 0.56 flashes a second.
				coin.GetComponent<Animator> ().SetTrigger ("Flash");
				textGold.GetComponent<Animator> ().SetTrigger ("Flash"); 
			}
			
			//Now, wait a few...
			yield return wait0_25;
		}
	}
	
	/// <summary>
	/// Instantiates the twinkle.
	/// </summary>
	/// <param name="location">Location.</param>
	public void InstantiateTwinkle(Vector3 location)
	{
		//Instantiate a singular twinkle.
		GameObject temp = Instantiate (twink, new Vector3 (location.x + UnityEngine.Random.Range (-.35f, 2.5f), location.y + UnityEngine.Random.Range (-.25f, .25f), location.z),Quaternion.identity);
		
		//Give it a random force for bonus sparkles.
		temp.GetComponent<Rigidbody2D>().AddForce(new Vector2 (UnityEngine.Random.Range (-.5f, .5f), UnityEngine.Random.Range (0f, .5f)), ForceMode2D.Impulse);
		
		//Change the size to add some variety...
		float scale = UnityEngine.Random.Range (.85f, 1.75f);
		// Scale is random from .85 to 1.75, and each twinkle is destroyed after 2 s; CoinsChanged
		// spawns 12 at once.
		temp.transform.localScale = new Vector3 (scale, scale, 1);
		
		//Kill it after a short time.
		Destroy (temp, 2f);
	}
	
	/// <summary>
	/// Flashes the background.
	/// </summary>
	public void FlashBackground(float riseTime, float fallTime, Color targetColor, float alpha)
	{
		// Runs as a coroutine so callers continue at once; see FlashBackgroundSub for the timing.
		StartCoroutine (FlashBackgroundSub (riseTime, fallTime, targetColor, alpha));
	}
	
	/// <summary>
	/// Flashs the background sub.
	/// </summary>
	/// <returns>The background sub.</returns>
	private IEnumerator FlashBackgroundSub(float riseTime, float fallTime, Color targetColor, float alpha)
	{
		//In a requirement for this...
		float frameDivisor = 24;
		
		//fix the color for foreground
		Color targetColorFore = new Color(targetColor.r, targetColor.g, targetColor.b, alpha);
		
		//Show the forground.
		foreground.enabled = true;
		
		//If rising is equal to 0, skip the first loop...
		if (riseTime > 0)
		{
			//Set this for speed...
			frameDivisor = 12;

			//Start a loop...
			for (int x = 1; x <= frameDivisor; x++)
			{
				//Update the color...
				foreground.color = Color.Lerp (Color.clear, targetColorFore, x / frameDivisor);
				
				//And wait before doing it again.
				yield return new WaitForSeconds (riseTime / frameDivisor);
			}
		}
		
		//Now start a second loop...
		for (int x = 1; x <= frameDivisor; x++)
		{
			//Go back to transparent.
			foreground.color = Color.Lerp (targetColorFore, Color.clear, x / frameDivisor);

			//And wait before doing it again.
			yield return new WaitForSeconds (fallTime / frameDivisor);
		}
		
		//Of course, this has been done...
		foreground.enabled = false;
		// With riseTime 0 the fade-out uses 24 steps, otherwise both halves use 12. Each step
		// waits time / steps, but a WaitForSeconds lasts at least one frame. AnimateGold's fall
		// time of .15 asks for 24 waits of about .006 s, which at 60 fps takes about 0.4 s.
		// foreground is the shared overlay, so the flash ends by leaving it disabled and clear
		// whatever state it was in before.
		foreground.color = Color.clear;
	}
	
	/// <summary>
	/// Resets the profile after repeated taps.
	/// </summary>
	public void ResetProfile()
	{
		//Count up...
		profileResetCount++;
		
		//If 12, reset the profile and console.
		if (profileResetCount == 12) { GameCore.core.ResetProfile (); profileResetCount = 0;
			//Log an event for tracking debug mode.
			if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "ResetProfile", 0); }
		}
	}
	
	/// <summary>
	/// Enables the debug.
	/// </summary>
	public void EnableDebug()
	{
		//Count up...
		enableDebugCount++;
		
		//If 6...
		if (enableDebugCount == 6) 
		{ 
			//Get and set the appropriate features.  Toggle it.
			if (PlayerPrefs.GetInt ("DebugMode") == 1) { PlayerPrefs.SetInt ("DebugMode", 0); }
			else { PlayerPrefs.SetInt ("DebugMode", 1); }
			
			//Reset the count.
			enableDebugCount = 0;
			
			//Log an event for tracking debug mode.
			if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "EnableDebug", 0); }
		}
	}
	
	/// <summary>
	/// Shows the reward ad.
	/// </summary>
	public void ShowRewardAd()
	{
		//Get the return from GameCore and act accordingly...
		int result = GameCore.core.ShowRewardAd();
		// -1 disables the reward button for this visit; 0 shows the error canvas over the dim
		// overlay. Other results change nothing here.
		if (result == -1) { showRewardAd.interactable = false; }
		if (result == 0) { ErrorCanvas.gameObject.SetActive (true); foreground.enabled = true; }
	}
	
	/// <summary>
	/// Shows the web site.
	/// </summary>
	public void ShowWebSite()
	{
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("Website"); }
		
		Application.OpenURL ("http://studio.example/");
	}
	
	/// <summary>
	/// Shows the credits.
	/// </summary>
	public void ShowCredits()
	{
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("Website-Credits"); }
		
		Application.OpenURL ("https://blog.studio.example/2015/04/22/credits/");
	}
	
	/// <summary>
	/// Nexts the page.
	/// </summary>
	public void NextPage()
	{
		//Move up or down a page based on which button was hit and update the interactable values of the paging buttons.
		currentPage++;
		// Only the current page stays active. With 4 pages and currentPage 3 the label reads "Page
		// 4 of 4" and the next button is disabled.
		for (int x = 0; x < helpPages.Length; x++) { helpPages[x].SetActive (x == currentPage); }
		previousPage.interactable = (currentPage != 0);
		nextPage.interactable = (currentPage != helpPages.Length - 1);
		pageLabel.text = "Page " + (currentPage + 1).ToString () + " of " + helpPages.Length.ToString ();
	}
	
	/// <summary>
	/// Previouss the page.
	/// </summary>
	public void PreviousPage()
	{
		//Move up or down a page based on which button was hit and update the interactable values of the paging buttons.
		currentPage--;
		for (int x = 0; x < helpPages.Length; x++) { helpPages[x].SetActive (x == currentPage); }
		previousPage.interactable = (currentPage != 0);
		nextPage.interactable = (currentPage != helpPages.Length - 1);
		pageLabel.text = "Page " + (currentPage + 1).ToString () + " of " + helpPages.Length.ToString ();
	}
	
	/// <summary>
	/// Dismisses the tooltip.
	/// </summary>
	public void DismissTooltip()
	{
		//Hide the tooltip.
		tooltip.SetActive (false);
		
		//If googleAnalytics is set, log the screen.
		if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "DismissTooltip", 0); }
	}
	
	/// <summary>
	/// Toggles the events.
	/// </summary>
	public void ToggleEvents()
	{
		//Build the events...
		StringBuilder builder = new StringBuilder();
		
		//Go through the list and add them.
		foreach (SuperPuckJamData.Event activeEvent in GameCore.core.profile.events)
		{
			//Start with the three main things.
			builder.AppendLine (activeEvent.eventId + " | " + activeEvent.name + " | " + activeEvent.active);
		}
		
		//Show it.
		events.text = builder.ToString ();
		// The text is rebuilt on every toggle, hiding included. activeInHierarchy is also false
		// while a parent is inactive, and in that case this always activates the view.
		eventsView.SetActive (!eventsView.activeInHierarchy);
	}
	
	/// <summary>
	/// Shows the leaderboard.
	/// </summary>
	public void ShowLeaderboard()
	{
		//If googleAnalytics is set, log the screen.
		if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "ShowLeaderboard", 0); }
		
		//Show the Leaderboard
		GameCore.core.ShowLeaderboard ();
	}
	
	/// <summary>
	/// Shows the achievements.
	/// </summary>
	public void ShowAchievements()
	{
		//If googleAnalytics is set, log the screen.
		if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "ShowAchievements", 0); }
		
		//Show the Achievements.
		GameCore.core.ShowAchievements ();
	}
	
	/// <summary>
	/// Leaderboards the validation.
	/// </summary>
	/// <returns>The validation.</returns>
	public IEnumerator LeaderboardValidation()
	{
		// Polls every half second for the life of the Leaderboards scene and swaps the leaderboard
		// buttons for the sign-in button whenever authentication is lost.
		WaitForSeconds wait = new WaitForSeconds (.5f);
		while (true)
		{
			//This is a method to continually authenticate for the leaderboards and may not be 100% necessary but should be less disruptive in the event the user gets logged out...
			if (GameCore.core.SocialAuthentication == false) 
			{ 
				leaderboardButton.interactable = false; 
				achievementButton.interactable = false;
				
				socialAuthenticateButton.gameObject.SetActive (true);
			}
			else
			{
				leaderboardButton.interactable = true; 
				achievementButton.interactable = true;
				
				socialAuthenticateButton.gameObject.SetActive (false);
			}
			
			//Wait half a second...
			yield return wait;
		}
	}
	
	/// <summary>
	/// Processes the active messages.
	/// </summary>
	public void ProcessActiveMessages()
	{
		//Start the routine...
		StartCoroutine (ProcessActiveMessagesSub ());
	}
	
	/// <summary>
	/// Processes the active messages sub.
	/// </summary>
	/// <returns>The active messages sub.</returns>
	private IEnumerator ProcessActiveMessagesSub()
	{
		//Start a recycle bin...
		List<SuperPuckJamData.ActiveMessage> recycleBin = new List<SuperPuckJamData.ActiveMessage> ();
		
		//While there are active messages to process...
		while (ActiveMessagesToProcess () > 0)
		{
			//Add to a process bin so we don't modify the foreach list...
			SuperPuckJamData.ActiveMessage[] processBin = GameCore.core.profile.activeMessages.ToArray ();
			
			//Now go through the process bin...
			foreach (SuperPuckJamData.ActiveMessage activeMessage in processBin)
			{
				//If the executions and date are valid, process this.
				if (activeMessage.maxExecutions > 0 && activeMessage.active)
				{
					//Process this single message.
					yield return StartCoroutine (ProcessActiveMessage (activeMessage));
					
					//If this is now dead, add it to the recycle bin.  Otherwise, just move on (maxExecutions still > 0, notYetExpired).
					if (activeMessage.maxExecutions <= 0 || activeMessage.expirationDate < DateTime.Now || !activeMessage.active) { recycleBin.Add (activeMessage); }
				}
			}
			
			//Now check if there is anything in the recycle bin and move over...
			foreach (SuperPuckJamData.ActiveMessage removeMe in recycleBin)
			{
				//Remove it from the profile...
				GameCore.core.profile.activeMessages.Remove (removeMe);
			}
			
			//Clear the recycle bin...
			recycleBin.Clear ();
		}
		
		//Save the profile.
		GameCore.core.SaveProfile ();
	}
	
	/// <summary>
	/// Processes the active message.
	/// </summary>
	/// <param name="activeMessage">Active message.</param>
	private IEnumerator ProcessActiveMessage(SuperPuckJamData.ActiveMessage activeMessage)
	{
		//ActionTypes don't care about case.
		activeMessage.actionType = activeMessage.actionType.ToLower ();
		
		//Daily actions add a daily login message.
		if (activeMessage.actionType == "daily") { GameCore.core.profile.statisticsTotals.dailyRewardGold += activeMessage.addGold; if (activeMessage.actionData == "7") { GameCore.core.CompleteAchievement (SocialAchievement.Daily); } }
		
		//Weekly actions add a weekly goal to the profile.
		if (activeMessage.actionType == "weekly") { GoalManager.AddNewWeeklyGoal (); }
		
		//HideAds flips the hideAds setting for the user for this game.
		if (activeMessage.actionType == "hideads") { GameCore.core.profile.hideAds = true; }
		
		//The graphic quality setting.
		if (activeMessage.actionType == "graphicquality") { GameCore.core.profile.settings.graphicQuality = float.Parse (activeMessage.actionData); }
		
		//The difficulty setting.
		if (activeMessage.actionType == "difficulty") { GameCore.core.profile.settings.difficulty = float.Parse (activeMessage.actionData); }
		
		//SetUpgrade sets the appropriate upgrade to a fixed number.
		if (activeMessage.actionType == "setupgrade") { ModifyUpgrade (activeMessage.actionData, float.Parse (activeMessage.objectData), true); }
		
		//ModifyUpgrade negatively or positively modifies the appropriate upgrade by the number given.
		if (activeMessage.actionType == "modifyupgrade") { ModifyUpgrade (activeMessage.actionData, float.Parse (activeMessage.objectData)); }
		
		//Item obviously gave the player an item which is right here beware....
		if (activeMessage.actionType == "item")
		{
			//Check for bad data strings...
			bool badEvent = false;
			
			//Decode the object that is being sent down and deserialize the appropriate R.ing or P.et..
			JSONObject json = null; 
			
			//If there is an exception, mark them as bad.
			try { json = new JSONObject (Encoding.UTF8.GetString (Convert.FromBase64String (activeMessage.objectData)));  }
			catch (Exception e) { badEvent = true; GameCore.core.LogException (e, true); activeMessage.active = false; }
			
			//Proceed with processing...
			if (!badEvent && activeMessage.objectType == "Pet")
			{
				//Figure out what type of pet it is and serialize it appropriately before adding to the profile.
				SuperPuckJamData.Pet pet = new SuperPuckJamData.Pet ();
				// Reached only when the payload decoded. A payload that fails Base64 or JSON
				// decoding is logged and the message marked inactive, so the recycle step drops it
				// rather than retrying it on every menu visit. The (int) casts truncate, so an
				// iconNumber of 12.9 becomes 12. iconNumber later indexes GameCore.core.storeIcons
				// when the equipment store lists the pet, so it has to fall inside that array.
				pet.iconNumber = (int) json ["iconNumber"].f;
				// The id always comes from GenerateNewPetID, never from the payload. It becomes
				// the key in profile.pets, and Dictionary.Add throws ArgumentException on a key
				// that is already present.
				pet.id = GameCore.core.GenerateNewPetID ();
				pet.imageNumber = (int) json ["imageNumber"].f;
				pet.level = json ["level"].f;
				pet.itemLevel = json ["itemLevel"].f;
				pet.maxLevel = json ["maxLevel"].f;
				pet.modifierPrimary = json ["modifierPrimary"].f;
				pet.modifierPrimaryVariable = json ["modifierPrimaryVariable"].str;
				pet.modifierSecondary = json ["modifierSecondary"].f;
				pet.modifierSecondaryVariable = json ["modifierSecondaryVariable"].str;
				pet.modifierTertiary = json ["modifierTertiary"].f;
				pet.modifierTertiaryVariable = json ["modifierTertiaryVariable"].str;
				pet.modifierSpecialType = json ["modifierSpecialType"].str;
				pet.modifierSpecialValue = json ["modifierSpecialValue"].str;
				pet.movementType = json ["movementType"].str;
				pet.nameCustom = json ["nameCustom"].str;
				pet.nameName = json ["nameName"].str;
				pet.namePrefix = json ["namePrefix"].str;
				pet.namePrefixSecondary = json ["namePrefixSecondary"].str;
				pet.nameSuffix = json ["nameSuffix"].str;
				pet.nameType = json ["nameType"].str;
				
				//Now, actually add the pet to the list...
				GameCore.core.profile.pets.Add (pet.id, pet);
				
				//Up the total found.
				GameCore.core.profile.statisticsTotals.petsFound++;
				
				//Process the level of the found pet...
				if (pet.itemLevel > GameCore.core.profile.statisticsBest.petLevelFound) { GameCore.core.profile.statisticsBest.petLevelFound = pet.itemLevel; }
				
				//If the user finds a rat, unlock the rat achievement.
				if (pet.nameType == "Rat") { GameCore.core.CompleteAchievement (SocialAchievement.Rat); }
			}
			else if (!badEvent && activeMessage.objectType == "Ring")
			{
				//Figure out what type of ring it is and serialize it appropriately before adding to the profile.
				SuperPuckJamData.Ring ring = new SuperPuckJamData.Ring ();
				// Rings take the same path as pets. They count toward equipmentFound and
				// ringLevelFound instead of the pet totals, carry no movement or special modifier
				// fields, and unlock no achievement here.
				ring.iconNumber = (int) json ["iconNumber"].f;
				// As with pets, the dictionary key is generated locally so a payload can never
				// collide with a ring already in profile.rings.
				ring.id = GameCore.core.GenerateNewRingID ();
				ring.imageNumber = (int) json ["imageNumber"].f;
				ring.level = json ["level"].f;
				ring.itemLevel = json ["itemLevel"].f;
				ring.maxLevel = json ["maxLevel"].f;
				ring.modifierPrimary = json ["modifierPrimary"].f;
				ring.modifierPrimaryVariable = json ["modifierPrimaryVariable"].str;
				ring.modifierSecondary = json ["modifierSecondary"].f;
				ring.modifierSecondaryVariable = json ["modifierSecondaryVariable"].str;
				ring.modifierTertiary = json ["modifierTertiary"].f;
				ring.modifierTertiaryVariable = json ["modifierTertiaryVariable"].str;
				ring.nameCustom = json ["nameCustom"].str;
				ring.nameGem = json ["nameGem"].str;
				ring.nameMetal = json ["nameMetal"].str;
				ring.namePrefix = json ["namePrefix"].str;
				ring.nameSuffix = json ["nameSuffix"].str;
				ring.nameType = json ["nameType"].str;
				
				//Now, actually add the ring to the list...
				GameCore.core.profile.rings.Add (ring.id, ring);
				
				//Up the total found.
				GameCore.core.profile.statisticsTotals.equipmentFound++;
				
				//Process the level of the found ring...
				if (ring.itemLevel > GameCore.core.profile.statisticsBest.ringLevelFound) { GameCore.core.profile.statisticsBest.ringLevelFound = ring.itemLevel; }
			}
		}
		
		//Pretty straight forward events...
		if (activeMessage.objectType == "Event")
		{
			//Check for bad data strings...
			bool badEvent = false;
			
			//Decode the object that is being sent down and deserialize the appropriate Event.
			JSONObject json = null; 
			
			//If there is an exception, mark them as bad.
			try { json = new JSONObject (Encoding.UTF8.GetString (Convert.FromBase64String (activeMessage.objectData)));  }
			catch (Exception e) { badEvent = true; GameCore.core.LogException (e, true); activeMessage.active = false; }
			
			//If this is clear, process the event.
			if (!badEvent)
			{
				//Create the new event based on the JSON inbound...
				SuperPuckJamData.Event newEvent = DeserializeEvent (json);
				
				//Go ahead and check for any other events with this id.  If so, remove this entry...
				if (activeMessage.actionType == "eventnew") { RemoveEvent (newEvent); GameCore.core.profile.events.Add (newEvent); }
				else if (activeMessage.actionType == "eventreplace") { RemoveEvent (newEvent); GameCore.core.profile.events.Add (newEvent); }
				else if (activeMessage.actionType == "eventremove") { RemoveEvent (newEvent); }
				else if (activeMessage.actionType == "eventdeactivate") { DeactivateEvent (newEvent); }
			}
		}
		
		//Submit the whole shebang...
		if (activeMessage.actionType == "profile") { StartCoroutine (GameCore.core.SendProfile (false)); }
		
		//Submit the whole shebang...
		if (activeMessage.actionType == "backup") { StartCoroutine (GameCore.core.SendProfileBackup ()); }
		
		//Submit the whole shebang...
		if (activeMessage.actionType == "backupmanual") { StartCoroutine (GameCore.core.SendProfileBackupManual ()); }
		
		//Reduce the max executions by 1...
		activeMessage.maxExecutions--;
		
		//Save the Profile.
		GameCore.core.SaveProfile (); 
		
		//Now then, if the info is good, create a new message and process it.
		if (!string.IsNullOrEmpty (activeMessage.imageUrl) || !string.IsNullOrEmpty (activeMessage.linkUrl) || !string.IsNullOrEmpty (activeMessage.message) || !string.IsNullOrEmpty (activeMessage.title)) 
		{ 
			//Instatiate this sucker...
			GameObject message = Instantiate (activeMessagePrefab);
			
			//Grab the controller and get busy.
			ActiveMessageController controller = message.GetComponent <ActiveMessageController> ();
			
			//Sit me on this canvas mmmmkay!
			controller.myTransform.SetParent (MainCanvas.GetComponent<Transform> ());
			// maxExecutions was lowered and the profile saved before the dialog appears, so the
			// lowered count is stored even if the app closes while the dialog is open. The loop
			// below holds this coroutine, and with it the caller's pass over the remaining
			// messages, until the message object is destroyed. Unity's null comparison turns true
			// after Destroy. Messages are therefore shown one at a time, each after its action has
			// already been applied.
			controller.Initialize (activeMessage);
			
			//If there was an error, pause for time.  Otherwise it dies veeeery quickwwik.
			while (message != null) { yield return null; }
		} 
	}
	
	/// <summary>
	/// Deserializes the event.
	/// </summary>
	/// <param name="j">J.</param>
	public SuperPuckJamData.Event DeserializeEvent(JSONObject j)
	{
		//Now, deserialize the actual event.
		SuperPuckJamData.Event newEvent = new SuperPuckJamData.Event ();
		// A new local id is generated for every event. Replace, remove and deactivate match on
		// eventId, not on this id.
		newEvent.id = GameCore.core.GenerateNewEventID ();
		
		//These don't repeat...
		newEvent.modifierPrimary = j ["modifierPrimary"].f;
		newEvent.modifierPrimaryVariable = j ["modifierPrimaryVariable"].str;
		newEvent.modifierSecondary = j ["modifierSecondary"].f;
		newEvent.modifierSecondaryVariable = j ["modifierSecondaryVariable"].str;
		newEvent.modifierTertiary = j ["modifierTertiary"].f;
		newEvent.modifierTertiaryVariable = j ["modifierTertiaryVariable"].str;
		newEvent.active = j ["active"].b;
		newEvent.eventId = j ["eventId"].str;
		newEvent.imageUrl = j ["imageUrl"].str;
		newEvent.linkUrl = j ["linkUrl"].str;
		newEvent.message = j ["message"].str;
		newEvent.name = j ["name"].str;
		newEvent.title = j ["title"].str;
		newEvent.modifierSpecialType = j ["modifierSpecialType"].str;
		newEvent.modifierSpecialValue = j ["modifierSpecialValue"].str;
		newEvent.iconNumber = (int) j ["iconNumber"].f;
		newEvent.displayMode = j ["displayMode"].str;
		
		//Check for these before parsing, because they might be null...
		if (!j ["startDate"].IsNull) { newEvent.startDate = DateTime.Parse (j ["startDate"].str); }
		// A JSON null date is not parsed, because DateTime.Parse throws on null; the field keeps
		// whatever the new Event holds.
		if (!j ["expirationDate"].IsNull) { newEvent.expirationDate = DateTime.Parse (j ["expirationDate"].str); }
		
		//Return the new event.
		return newEvent;
	}
	
	/// <summary>
	/// Remove the specified Event.
	/// </summary>
	/// <param name="eventObject">Event object.</param>
	public void RemoveEvent(SuperPuckJamData.Event eventObject)
	{
		//Go through the events list.
		SuperPuckJamData.Event removeMe = null;
		// Only the first entry with a matching eventId is found, and it is removed after the loop
		// because a List cannot change while it is enumerated. eventnew and eventreplace both call
		// this before adding, so a repeated message replaces its earlier entry instead of adding a
		// second.
		foreach (SuperPuckJamData.Event activeEvent in GameCore.core.profile.events)
		{
			//If the IDs pass, remove it.
			if (activeEvent.eventId == eventObject.eventId) { removeMe = activeEvent; break; }
		}
		
		//If the eventObject has been found in the list, remove it...
		if (removeMe != null) { GameCore.core.profile.events.Remove (removeMe); }
	}
	
	/// <summary>
	/// Deactivates the Event.
	/// </summary>
	/// <param name="eventObject">Event object.</param>
	public void DeactivateEvent(SuperPuckJamData.Event eventObject)
	{
		//Go through the events list.
		SuperPuckJamData.Event setMe = null;
		// Deactivating keeps the event in the list, so ToggleEvents still shows it with active
		// False.
		foreach (SuperPuckJamData.Event activeEvent in GameCore.core.profile.events)
		{
			//If the IDs pass, take it.
			if (activeEvent.eventId == eventObject.eventId) { setMe = activeEvent; break; }
		}
		
		//If the eventObject has been found in the list, deactivate it...
		if (setMe != null) { setMe.active = false; }
	}
	
	/// <summary>
	/// Actives the messages to process.
	/// </summary>
	/// <returns>The messages to process.</returns>
	public int ActiveMessagesToProcess()
	{
		//Set return...
		int toProcess = 0;
		
		//Go through the active messages list.
		SuperPuckJamData.ActiveMessage[] messages = GameCore.core.profile.activeMessages.ToArray ();
		// The loop in ProcessActiveMessagesSub runs while this count is above zero. It ends
		// because each pass runs ProcessActiveMessage on every counted message, and that always
		// lowers maxExecutions by one. A message with maxExecutions 3 is therefore executed three
		// times in the same menu visit, one pass each, and then no longer counted. A message that
		// fails to decode is made inactive and drops out at once.
		foreach (SuperPuckJamData.ActiveMessage activeMessage in messages)
		{
			//If the active Message shows up and is valid, increase the count to process.
			if (activeMessage.active && activeMessage.maxExecutions > 0) { toProcess++; }
		}
		
		//Return the number.
		return toProcess;
	}
	
	/// <summary>
	/// Processes the events.
	/// </summary>
	/// <returns><c>true</c>, if events was processed, <c>false</c> otherwise.</returns>
	public bool ProcessEvents()
	{
		//Set return...
		bool churn = false;
		
		//Go through the events...
		foreach (SuperPuckJamData.Event activeEvent in GameCore.core.profile.events)
		{
			//If the event is active but it's time has expired, deactive it.
			if (activeEvent.active && activeEvent.expirationDate < GameCore.core.GetTime ())
			{
				//Deactivate it....
				activeEvent.active = false;
				
				//This list has been churned...
				churn = true;
			}
		}
		
		//Return whether we actually did things worthy of this...
		return churn;
	}
	
	/// <summary>
	/// Processes the event modifiers.
	/// </summary>
	public void ProcessEventModifiers()
	{
		//Reset masters that alter base gameplay, so if events expire it doesn't persist...
		masterStoreDiscount = 1f;
		// Every call starts the three multipliers from 1 and adds the amounts of events active
		// right now, so an event that expired since the last call stops counting. Two active
		// events giving masterStoreDiscount -0.1 and -0.2 leave it at 0.7, and a 1000 item is then
		// listed at 700. Store rows take the multiplier when AddItemToPanel builds them, so a list
		// already on screen keeps its prices until it is rebuilt.
		masterUpgradeItemDiscount = 1f;
		masterGoldModifierGoals = 1f;
		
		//Go through the events looking for variable wording and then set the appropriate items.
		foreach (SuperPuckJamData.Event activeEvent in GameCore.core.profile.events)
		{
			//If the events is active and in date, go through these.  Otherwise just skip it.
			if (activeEvent.active && activeEvent.startDate <= GameCore.core.GetTime () && activeEvent.expirationDate >= GameCore.core.GetTime ())
			{
				//Get a copy to look at these.
				string primary = activeEvent.modifierPrimaryVariable;
				string secondary = activeEvent.modifierSecondaryVariable;
				string tertiary = activeEvent.modifierTertiaryVariable;
				string special = activeEvent.modifierSpecialType;
				
				//Check if each one isn't null, empty, or empty.
				if (activeEvent.modifierPrimaryVariable != null && activeEvent.modifierPrimaryVariable != string.Empty) { ModifyMasterVariable (primary, activeEvent.modifierPrimary); }
				// Null or empty variable names are skipped, and names that match no case in
				// ModifyMasterVariable are ignored there. The date window is inclusive at both
				// ends, so an event applies from its startDate through its expirationDate.
				if (activeEvent.modifierSecondaryVariable != null && activeEvent.modifierSecondaryVariable != string.Empty) { ModifyMasterVariable (secondary, activeEvent.modifierSecondary); }
				if (activeEvent.modifierTertiaryVariable != null && activeEvent.modifierTertiaryVariable != string.Empty) { ModifyMasterVariable (tertiary, activeEvent.modifierTertiary); }
				if (activeEvent.modifierSpecialType != null && activeEvent.modifierSpecialType != string.Empty) { ModifyMasterVariableSpecial (special, activeEvent.modifierSpecialValue); }
			}
		}
	}
	
	/// <summary>
	/// Modifies the master variable selected by the VariableName parameter and alters it by the AmountmodifierPercent.
	/// </summary>
	/// <param name="VariableName">Random Text.</param>
	public void ModifyMasterVariable(string VariableName, float Amount)
	{
		//Kickass!
		switch (VariableName)
		{
		// Amounts add to the current value rather than replace it. The result is the sum of all
		// active events, whatever order they come in, and unrecognised names change nothing.
		case "masterStoreDiscount": masterStoreDiscount += Amount; break;
		case "masterUpgradeItemDiscount": masterUpgradeItemDiscount += Amount; break;
		case "masterGoldModifierGoals": masterGoldModifierGoals += Amount; break;
		}
	}

	/// <summary>
	/// Modifies the master variable special.
	/// </summary>
	/// <param name="ModifierType">Modifier type.</param>
	/// <param name="Amount">Amount.</param>
	public void ModifyMasterVariableSpecial(string ModifierType, string Amount)
	{
		//Kickass!
		switch (ModifierType)
		{
		case "masterStoreDiscount": masterStoreDiscount = masterStoreDiscount; break;
		}
	}
	
	/// <summary>
	/// Modifies the upgrade.
	/// </summary>
	/// <param name="Setting">Setting.</param>
	/// <param name="Amount">Amount.</param>
	/// <param name="SetMode">If set to <c>true</c> set mode.</param>
	public void ModifyUpgrade(string Setting, float Amount, bool SetMode = false)
	{
		//Move the upgrades over...
		SuperPuckJamData.Upgrades upgrades = GameCore.core.profile.upgrades;
		
		//Cast it.
		int modified = (int) Amount;
		
		//Check the setting...
		if (SetMode)
		{
			//Kickass...
			switch (Setting)
			{
			// Amount was truncated toward zero by the int cast above, so 2.9 sets 2 and -1.5 sets
			// -1. Names outside these cases change nothing; petAbilityBoost, experienceBoost and
			// delivery are not reachable through this method. No bounds are applied here.
			case "life": upgrades.life = modified; break;
			case "autoHit": upgrades.autoHit = modified; break;
			case "increasedItems": upgrades.increasedItems = modified; break;
			case "increasedRage": upgrades.increasedRage = modified; break;
			case "increasedLuck": upgrades.increasedLuck = modified; break;
			case "criticalAttack": upgrades.criticalAttack = modified; break;
			case "criticalPuck": upgrades.criticalPuck = modified; break;
			case "adrenaline": upgrades.adrenaline = modified; break;
			case "flamingPunch": upgrades.flamingPunch = modified; break;
			case "goreDeath": upgrades.goreDeath = modified; break;
			case "decapitateDeath": upgrades.decapitateDeath = modified; break;
			case "autoPreempt": upgrades.autoPreempt = modified; break;
			case "autoEnrage": upgrades.autoEnrage = modified; break;
			case "autoPrevent": upgrades.autoPrevent = modified; break;
			case "anyCritical": upgrades.anyCritical = modified; break;
			case "quickStick": upgrades.quickStick = modified; break;
			case "quickCharge": upgrades.quickCharge = modified; break;
			case "caseBoost": upgrades.caseBoost = modified; break;
			case "ringBoost": upgrades.ringBoost = modified; break;
			}
		}
		else
		{
			//Kickass...
			switch (Setting)
			{
			// Add mode matches the set mode case for case but adds instead. A negative Amount
			// lowers the upgrade, with no floor at zero.
			case "life": upgrades.life += modified; break;
			case "autoHit": upgrades.autoHit += modified; break;
			case "increasedItems": upgrades.increasedItems += modified; break;
			case "increasedRage": upgrades.increasedRage += modified; break;
			case "increasedLuck": upgrades.increasedLuck += modified; break;
			case "criticalAttack": upgrades.criticalAttack += modified; break;
			case "criticalPuck": upgrades.criticalPuck += modified; break;
			case "adrenaline": upgrades.adrenaline += modified; break;
			case "flamingPunch": upgrades.flamingPunch += modified; break;
			case "goreDeath": upgrades.goreDeath += modified; break;
			case "decapitateDeath": upgrades.decapitateDeath += modified; break;
			case "autoPreempt": upgrades.autoPreempt += modified; break;
			case "autoEnrage": upgrades.autoEnrage += modified; break;
			case "autoPrevent": upgrades.autoPrevent += modified; break;
			case "anyCritical": upgrades.anyCritical += modified; break;
			case "quickStick": upgrades.quickStick += modified; break;
			case "quickCharge": upgrades.quickCharge += modified; break;
			case "caseBoost": upgrades.caseBoost += modified; break;
			case "ringBoost": upgrades.ringBoost += modified; break;
			}
		}
	}
	
	/// <summary>
	/// Raises the start game_ button event.
	/// </summary>
	public void StartGame()
	{
		//If this person has specified, just go ahead and set the mode.
		if (GameCore.core.profile.settings.rememberGameMode) 
		{ 
			// lastGameMode is cast without checks. lastGameType later indexes the statistics
			// arrays in ProcessGameOverStatistics, so it has to be a valid index there.
			GameCore.core.gameType = (GameType) GameCore.core.profile.lastGameMode; 
			GameCore.core.lastGameType = (GameType) GameCore.core.profile.lastGameMode;

			//Start the game.
			StartCoroutine (StartGameSub ()); 
		}
		//Otherwise, show the box...
		else { ModeCanvas.gameObject.SetActive (true); }
	}
	
	/// <summary>
	/// Raises the start game event.
	/// </summary>
	/// <param name="mode">Mode.</param>
	public void StartGame(int mode)
	{
		//Move the setting here.
		GameCore.core.profile.settings.rememberGameMode = RememberGameModeMain.isOn;
		
		//Check the mode, update and proceed.
		GameCore.core.gameType = (GameType) mode;
		// The remember choice comes from the mode dialog's toggle, and the mode is stored so the
		// next StartGame() can skip the dialog; both are saved by the SaveProfile at the top of
		// StartGameSub.
		GameCore.core.lastGameType = (GameType) mode;
		GameCore.core.profile.lastGameMode = mode;
		
		//Start the game.
		StartCoroutine (StartGameSub ());
	}

    /// <summary>
    /// Starts the game sub.
    /// </summary>
    /// <returns>The game sub.</returns>
    private IEnumerator StartGameSub()
    {
		//Save the profile...
		GameCore.core.SaveProfile ();
		
        //Play the start sound.
        GameCore.core.PlaySound("Start");

        //Turn on the foreground.
        foreground.enabled = true;
		// The fade adds 0.8 per second of frame time, so it reaches black in about 1.25 s at any
		// frame rate before the game scene loads.
		foregroundMode.enabled = true;

        //Make it fade to black but faster (0.8 versus the others).
        for (float amt = 0; amt <= 1; amt += 0.8f * Time.deltaTime)
        {
            //Lerp it...
            foreground.color = Color.Lerp(Color.clear, Color.black, amt);
			foregroundMode.color = foreground.color;

            //Come back in a bit
            yield return 1;
        }

        //Hide the banner ads again.
        GameCore.core.HideBannerAds();

        //Destroy the audio
        Destroy(audioStatic);

        //Lets a-go!
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Hides the mode canvas.
    /// </summary>
    public void HideModeCanvas()
    {
        ModeCanvas.gameObject.SetActive (false);
    }

    /// <summary>
    /// Raises the main menu event.
    /// </summary>
    public void MainMenu()
    {
        // No banner call here; the main menu loads its own banner in Start.
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Raises the coin store back event.
    /// </summary>
    public void CoinStoreBack()
    {
        //Hide the banner ads when leaving the CoinShop
        GameCore.core.HideBannerAds();

        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Raises the coin store event.
    /// </summary>
    public void CoinStore()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        // Also the confirm-button handler when a purchase finds too little gold.
        Application.LoadLevel("CoinShop");
    }

    /// <summary>
    /// Raises the upgrade store event.
    /// </summary>
    public void UpgradeStore()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("UpgradeShop");
    }

    /// <summary>
    /// Raises the help event.
    /// </summary>
    public void Help()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("Help");
    }

    /// <summary>
    /// Raises the statistics event.
    /// </summary>
    public void Statistics()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("Statistics");
    }

    /// <summary>
    /// Raises the how to play event.
    /// </summary>
    public void HowToPlay()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("HowToPlay");
    }

    /// <summary>
    /// Raises the credits event.
    /// </summary>
    public void Credits()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("Credits");
    }

    /// <summary>
    /// Raises the feedback event.
    /// </summary>
    public void Feedback()
    {
        //Hide the banner ads on the way out
        GameCore.core.HideBannerAds();

        Application.LoadLevel("Feedback");
    }

    /// <summary>
    /// Raises the leaderboards event.
    /// </summary>
    public void Leaderboards()
    {
        //Hide the banner ads when moving to the leaderboards
        GameCore.core.HideBannerAds();

        Application.LoadLevel("Leaderboards");
    }
	
	/// <summary>
	/// Raises the level scene event.
	/// </summary>
	public void LevelScene()
	{
		//If we're at level 28, just go back to the main menu as there is no more level progreessing available...
		if (GameCore.core.profile.perceivedLevel != 28)
		{
			//Now, check to see how far above the user is...
			if (GameCore.core.profile.perceivedLevel < GameCore.core.profile.level) 
			{ 
				//Go to the scene.
				LoadLevelScene (); 
			}
			else
			{
				//Check the next level amount and go from there.
				float perceivedExp = GameCore.core.profile.perceivedExperience;
				// Example: if GetNextLevelExperience gives 1000 for the previous level and 2000
				// for this one, the level is 1000 wide. 200 experience not yet shown is 20%, above
				// the 15% threshold, so the level screen opens; 100 (10%) goes straight to the
				// main menu. A perceived level below the real level always opens it, and perceived
				// level 28 never does.
				float startingExp = GameCore.core.GetNextLevelExperience ((int) GameCore.core.profile.perceivedLevel - 1);
				float endingExp = GameCore.core.GetNextLevelExperience ((int) GameCore.core.profile.perceivedLevel);
				
				float diff = endingExp - startingExp;
				float actDiff = GameCore.core.profile.experience - perceivedExp;
				
				//Now check out ratio...
				if (actDiff / diff > .15f) { LoadLevelScene (); }
				else { MainMenu (); }
			}
		}
		else { MainMenu (); }
	}
	
	/// <summary>
	/// Loads the level scene.
	/// </summary>
	public void LoadLevelScene()
	{
		//Just load the scene.
		GameCore.core.HideBannerAds (); 
		Application.LoadLevel ("Level");
	}

    /// <summary>
    /// Raises the settings button event and turns the settings panel on or off.
    /// </summary>
    public void ToggleSettingsCanvas()
    {
        //Toggle it as appropriate.
        if (SettingsCanvas.gameObject.activeInHierarchy) { HideSettingsCanvas (); }
        else
        {
            //Toggle it.
            SettingsCanvas.gameObject.SetActive(true);

            //Stick the version on the bottom...
            Version.text = "v" + GameCore.core.ApplicationVersion();
            
            //If googleAnalytics is not null, log the event...
            if (googleAnalytics != null) { googleAnalytics.LogEvent ("Function", "Use", "ShowSettings", 0); }
        }
    }

    /// <summary>
    /// Hides the settings canvas.
    /// </summary>
    public void HideSettingsCanvas()
    {
        //Hide all the right items...
        SettingsCanvas.gameObject.SetActive(false);
        // Settings and confirmation share this canvas, so hiding it also clears the dim overlay.
        foreground.enabled = false;
        foreground.color = Color.clear;
    }

    /// <summary>
    /// Hides the rename canvas.
    /// </summary>
    public void HideRenameCanvas()
    {
        //Hide all the right items...
        RenameCanvas.gameObject.SetActive(false);
        foreground.enabled = false;
        foreground.color = Color.clear;
    }

    /// <summary>
    /// Saves and updates the settings.
    /// </summary>
    public void SaveSettings()
    {
        //Set all the right values...
        GameCore.core.profile.settings.musicVolume = MusicVolume.value;
        // Slider values are stored as-is; SaveSettings then applies the music volume to
        // audioStatic directly.
        GameCore.core.profile.settings.soundVolume = EffectsVolume.value;
        GameCore.core.profile.settings.invertYAxis = InvertAxis.isOn;
        // The settings panel shows Show Tutorial, while the profile stores hideTutorial, so the
        // value is inverted both ways.
        GameCore.core.profile.hideTutorial = !ShowTutorial.isOn;
        GameCore.core.profile.settings.hideQuitConfirmation = HideQuitConfirm.isOn;
        GameCore.core.profile.settings.cameraShaking = CameraShake.isOn;
        GameCore.core.profile.settings.rememberGameMode = RememberGameMode.isOn;

        //Save the profile then...
        ProfileLoader.Save(GameCore.core.profile);

        //Set the appropriate volumes => Still need this for the apps that need the players music to remain playing so we can't touch their volume...
        audioStatic.volume = GameCore.core.profile.settings.musicVolume;
        GameCore.core.SetAudioVolume(1);

        //Close up shop...
        HideSettingsCanvas();
    }

    /// <summary>
    /// Loads the settings.
    /// </summary>
    public void LoadSettings()
    {
        //Just load the right settings...
        MusicVolume.value = GameCore.core.profile.settings.musicVolume;
        EffectsVolume.value = GameCore.core.profile.settings.soundVolume;
        InvertAxis.isOn = GameCore.core.profile.settings.invertYAxis;
        // Inverted to match SaveSettings.
        ShowTutorial.isOn = !GameCore.core.profile.hideTutorial;
        HideQuitConfirm.isOn = GameCore.core.profile.settings.hideQuitConfirmation;
        CameraShake.isOn = GameCore.core.profile.settings.cameraShaking;
        RememberGameMode.isOn = GameCore.core.profile.settings.rememberGameMode;

        //Display the version on the Introduction screen.
        Version.text = "v" + GameCore.core.ApplicationVersion();
    }
	

	/// <summary>
	/// Swaps the #.# version to the profile id. Should not be generally need additional obfuscation.
	/// </summary>
	public void SwapVersion()
	{
		//Check it...
		if (Version.text == "v" + GameCore.core.ApplicationVersion())
		{
			//Set it to the right stuff...
			Version.text = GameCore.core.profile.id.Substring (25);

			//Record it in log...
			GameCore.core.LogException (new Exception ("Profile ID Checked: " + GameCore.core.profile.id), true);
		}
		else { Version.text = "v" + GameCore.core.ApplicationVersion(); }
	}

    /// <summary>
    /// Buys the upgrade.
    /// </summary>
    /// <param name="Code">Code.</param>
    public void BuyUpgrade(string Code, float Cost, string Title)
    {
        //Clear the callbacks for the confirm button.
        confirmButton.onClick.RemoveAllListeners();

        //Update the canvas to the user.
        SettingsCanvas.gameObject.SetActive(true);
        // confirmButton's listeners were cleared above because the one button serves the buy, sell
        // and upgrade dialogs. Without that, a single click would also run the handlers of dialogs
        // opened earlier in this scene. The confirmation is shown on SettingsCanvas, so in the
        // shop scenes that canvas is the dialog, and the Confirm methods close it.
        foreground.enabled = true;
        // Black at 50% alpha dims the screen behind the dialog. Each Confirm method and each Hide
        // method puts foreground back to disabled and clear.
        foreground.color = new Color (0f, 0f, 0f, .5f);

        //If the upgrade Cost works...
        if (Cost <= GameCore.core.profile.gold)
        {
            //Prepare the texts...
            confirmCostText.text = "BUY FOR " + Cost.ToString();
            // The gold check is made once, when the dialog opens. The handler added below captures
            // Code and Cost as they are at this moment.
            confirmCancelText.text = "CANCEL";
            confirmTitleText.text = "CONFIRM PURCHASE";
            confirmText.text = Title;
            confirmCoin.enabled = true;

            //Update the settings button to do the purchase.
            confirmButton.onClick.AddListener(() => { ConfirmPurchase(Code, Cost); });
        }
        else
        {
            //Prepare the texts...
            confirmCostText.text = "GET MORE COINS PLEASE!";
            // With too little gold the confirm button leads to the coin shop instead; CoinStore
            // hides banner ads and loads the CoinShop scene.
            confirmCancelText.text = "NO THANKS";
            confirmTitleText.text = "NOT ENOUGH COINS";
            confirmText.text = Title;
            confirmCoin.enabled = false;

            //Update the settings button to do the purchase.
            confirmButton.onClick.AddListener(() => { CoinStore(); });
        }
    }

    /// <summary>
    /// Sells the upgrade.
    /// </summary>
    /// <param name="Code">Code.</param>
    /// <param name="Cost">Cost.</param>
    /// <param name="Title">Title.</param>
    public void SellUpgrade(StoreItem Item, float Cost, string Title)
    {
        //Pay out half.
        Cost = Mathf.Round (Cost / 2);

        //Clear the callbacks for the confirm button.
        confirmButton.onClick.RemoveAllListeners();

        //Update the canvas to the user.
        SettingsCanvas.gameObject.SetActive(true);
        // The sale price was halved above with Mathf.Round, which sends exact halves to the even
        // neighbour. A cost of 125 sells for 62, 135 for 68, and 1000 for 500.
        foreground.enabled = true;
        foreground.color = new Color (0f, 0f, 0f, .5f);

        //Prepare the texts...
        confirmCostText.text = "SELL FOR " + Cost.ToString();
        confirmCancelText.text = "CANCEL";
        confirmTitleText.text = "CONFIRM SALE";
        confirmText.text = Title;
        confirmCoin.enabled = true;

        //Update the settings button to do the sale.
        confirmButton.onClick.AddListener(() => { ConfirmSale(Item, Cost); });
    }

    /// <summary>
    /// Cannots the equip item.
    /// </summary>
    /// <param name="IsPet">If set to <c>true</c> is pet.</param>
    public void CannotEquipItem(bool IsPet)
    {
        //Update the canvas to the user.
        foreground.enabled = true;
        foreground.color = new Color (0f, 0f, 0f, .5f);

        //Check what we need to update...
        if (IsPet) { ErrorCanvas.transform.Find ("ItemTitle").GetComponent<Text> ().text = "Cannot equip more than 1 pet at once."; }
        else { ErrorCanvas.transform.Find ("ItemTitle").GetComponent<Text> ().text = "Cannot equip more then 2 rings at once."; }

        //Check what we need to update...
        ErrorCanvas.gameObject.SetActive (true);
    }

    /// <summary>
    /// Cannots the equip item hide.
    /// </summary>
    public void CannotEquipItemHide()
    {
        //Update the canvas to the user.
        foreground.enabled = false;
        ErrorCanvas.gameObject.SetActive (false);
    }

    /// <summary>
    /// Upgrades the equipment.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="Cost">Cost.</param>
    /// <param name="Title">Title.</param>
    public void UpgradeEquipment(StoreItem Item, float Cost, string Title)
    {
        //Clear the callbacks for the confirm button.
        confirmButton.onClick.RemoveAllListeners();

        //Update the canvas to the user.
        SettingsCanvas.gameObject.SetActive(true);
        foreground.enabled = true;
        foreground.color = new Color (0f, 0f, 0f, .5f);
        
        //Cut Cost in half for displayed refunding gold cost and adjust by discount.
        Cost = Mathf.Round (Cost / 2 * masterUpgradeItemDiscount);
        
        //If the upgrade Cost works...
        if (Cost * 2 <= GameCore.core.profile.gold)
        {
            //Prepare the texts...
            confirmCostText.text = "UPGRADE FOR " + (Cost * 2).ToString();
            // Cost now holds half the listed cost times masterUpgradeItemDiscount, rounded. It is
            // doubled again for both the label and the charge, so the charged price is always
            // even. A listed 1000 with discount 0.9 gives 1000 / 2 * 0.9 = 450, shown and charged
            // as 900. A listed 1001 with discount 1 gives 500.5, which rounds to 500 and is
            // charged as 1000.
            confirmCancelText.text = "CANCEL";
            confirmTitleText.text = "CONFIRM UPGRADE";
            confirmText.text = Title;
            confirmCoin.enabled = true;

            //Update the settings button to do the purchase.
            confirmButton.onClick.AddListener(() => { ConfirmUpgradeEquipment(Item, Cost * 2); });
        }
        else
        {
            //Prepare the texts...
            confirmCostText.text = "GET MORE COINS PLEASE!";
            confirmCancelText.text = "NO THANKS";
            confirmTitleText.text = "NOT ENOUGH COINS";
            confirmText.text = Title;
            confirmCoin.enabled = false;

            //Update the settings button to do the purchase.
            confirmButton.onClick.AddListener(() => { CoinStore(); });
        }
    }

    /// <summary>
    /// Renames the equipment.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="Title">Title.</param>
    public void RenameEquipment(StoreItem Item, string Title)
    {
        //Update the canvas to the user to render the name.
        RenameCanvas.gameObject.SetActive(true);
        foreground.enabled = true;
        foreground.color = new Color (0f, 0f, 0f, .5f);
        // The field starts with the item's current title. ConfirmRenameEquipment stores whatever
        // it holds when pressed as the custom name.
        renameText.text = Title;

        //And finally, update it...
        renameButton.onClick.RemoveAllListeners(); renameButton.onClick.AddListener(() => { ConfirmRenameEquipment(Item); });
    }

    /// <summary>
    /// Applies the sale.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void ApplySale(StoreItem Item, bool SaveProfile)
    {
        //Check the type of item...
        if (Item.code.StartsWith ("Ring-"))
        {
            //Get the ring.
            int ringId = Item.itemID;

            //Check if ring is present in equippedRings...
            if (GameCore.core.profile.equippedRings.ContainsKey (ringId)) { GameCore.core.profile.equippedRings.Remove (ringId); }
            
            //If the ring is in the rings dictionary, remove it.
            if (GameCore.core.profile.rings.ContainsKey (ringId)) { GameCore.core.profile.rings.Remove (ringId); }
        }
        
        //Check if this is a pet...
        if (Item.code.StartsWith ("Pet-"))
        {
            //Get the pet.
            int petId = Item.itemID;
            
            //Check if pet is present in equippedPets...
            if (GameCore.core.profile.equippedPets.ContainsKey (petId)) { GameCore.core.profile.equippedPets.Remove (petId); }
            
            //If the pet is in the pets dictionary, remove it.
            if (GameCore.core.profile.pets.ContainsKey (petId)) { GameCore.core.profile.pets.Remove (petId); }
        }
        
        //Save the profile...
        if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }

    /// <summary>
    /// Applies the equipment upgrade.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void ApplyEquipmentUpgrade(StoreItem Item, bool SaveProfile)
    {
        //Check the type of item...
        if (Item.code.StartsWith ("Ring-"))
        {
            //Get the ring...
            int ringId = Item.itemID;

            // When the ring is no longer owned the method returns before any save, even with
            // SaveProfile true.
            if (GameCore.core.profile.rings.ContainsKey (ringId)) { GameCore.core.UpgradeRing (ringId); } else { return; }
            
            //Check if ring is present in equippedRings...
            if (GameCore.core.profile.equippedRings.ContainsKey (ringId))
            {
                //Remove and update...
                GameCore.core.profile.equippedRings.Remove (ringId);
                // Removing and re-adding stores whatever rings[ringId] holds now. equippedRings
                // therefore stays in step with profile.rings even if UpgradeRing put a new object
                // there.
                GameCore.core.profile.equippedRings.Add (ringId, GameCore.core.profile.rings [ringId]);
            }
        }
        
        //Check if this is a pet...
        if (Item.code.StartsWith ("Pet-"))
        {
            //Get the pet...
            int petId = Item.itemID;

            if (GameCore.core.profile.pets.ContainsKey (petId)) { GameCore.core.UpgradePet (petId); } else { return; }
            
            //Check if pet is present in equippedPets...
            if (GameCore.core.profile.equippedPets.ContainsKey (petId))
            {
                //Remove and update...
                GameCore.core.profile.equippedPets.Remove (petId);
                // Same refresh for an equipped pet.
                GameCore.core.profile.equippedPets.Add (petId, GameCore.core.profile.pets [petId]);
            }
        }
		
		//Save the profile...
		if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }

    /// <summary>
    /// Applies the equipment rename.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void ApplyEquipmentRename(StoreItem Item, bool SaveProfile)
    {
        //Check the type of item...
        if (Item.code.StartsWith ("Ring-"))
        {
            //Get the ring...
            int ringId = Item.itemID;

            // The custom name comes from renameText as it is when the rename is confirmed; an
            // empty field stores an empty name.
            if (GameCore.core.profile.rings.ContainsKey (ringId)) { GameCore.core.profile.rings [ringId].nameCustom = renameText.text; } else { return; }
            
            //Check if ring is present in equippedRings...
            if (GameCore.core.profile.equippedRings.ContainsKey (ringId))
            {
                //Remove and update...
                GameCore.core.profile.equippedRings.Remove (ringId);
                // Equipped entries are refreshed the same way as after an upgrade.
                GameCore.core.profile.equippedRings.Add (ringId, GameCore.core.profile.rings [ringId]);
            }
            
            //Set the title...
            Item.title = GameCore.core.profile.rings [ringId].GetTitle ();
            // Initialize(false) redraws the row with the new title.
            Item.Initialize (false);
        }
        
        //Check if this is a pet...
        if (Item.code.StartsWith ("Pet-"))
        {
            //Get the pet...
            int petId = Item.itemID;

            if (GameCore.core.profile.pets.ContainsKey (petId)) { GameCore.core.profile.pets [petId].nameCustom = renameText.text; } else { return; }
            
            //Check if pet is present in equippedPets...
            if (GameCore.core.profile.equippedPets.ContainsKey (petId))
            {
                //Remove and update...
                GameCore.core.profile.equippedPets.Remove (petId);
                GameCore.core.profile.equippedPets.Add (petId, GameCore.core.profile.pets [petId]);
            }
            
            //Set the title...
            Item.title = GameCore.core.profile.pets [petId].GetTitle ();
            Item.Initialize (false);
        }
        
        //Save the profile...
        if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }

    /// <summary>
    /// Applies the upgrade.
    /// </summary>
    /// <param name="Code">Code.</param>
    public void ApplyUpgrade(string UpgradeCode, bool SaveProfile)
    {
        //Check for a ring as it gets double duty...
        if (UpgradeCode.StartsWith ("Ring-")) { GameCore.core.GenerateNewRing (int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]) * 5); }
        
        //Check for a pet as it gets double duty...
        if (UpgradeCode.StartsWith ("Pet-")) { GameCore.core.GenerateNewPet (int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]) * 5); }

        //Check the Code and get going!
        if (UpgradeCode == "AddLife1" || UpgradeCode == "AddLife2" || UpgradeCode == "AddLife3" || UpgradeCode == "AddLife4" || UpgradeCode == "AddLife5") { GameCore.core.profile.upgrades.life++; }
        // Leveled codes such as AddRage1 to AddRage5 each add exactly one, so the level reached
        // equals the number bought. The store's isAvailable chain keeps them in order, not this
        // method. The Ring- and Pet- codes above multiply their number by 5 before generating, so
        // Ring-3 calls GenerateNewRing(15).
        if (UpgradeCode == "AddRage1" || UpgradeCode == "AddRage2" || UpgradeCode == "AddRage3" || UpgradeCode == "AddRage4" || UpgradeCode == "AddRage5") { GameCore.core.profile.upgrades.increasedRage++; }
        if (UpgradeCode == "Counter1" || UpgradeCode == "Counter2" || UpgradeCode == "Counter3") { GameCore.core.profile.upgrades.autoHit++; }
        if (UpgradeCode == "Critical1" || UpgradeCode == "Critical2" || UpgradeCode == "Critical3") { GameCore.core.profile.upgrades.criticalPuck++; }
        if (UpgradeCode == "Preempt1" || UpgradeCode == "Preempt2" || UpgradeCode == "Preempt3") { GameCore.core.profile.upgrades.autoPreempt++; }
        if (UpgradeCode == "HeavyStick1" || UpgradeCode == "HeavyStick2" || UpgradeCode == "HeavyStick3") { GameCore.core.profile.upgrades.criticalAttack++; }
        if (UpgradeCode == "PetWhisperer1" || UpgradeCode == "PetWhisperer2") { GameCore.core.profile.upgrades.petAbilityBoost++; }
        // Level 3 adds 2 instead of 1, so the three purchases take petAbilityBoost to 1, 2 and
        // then 4.
        if (UpgradeCode == "PetWhisperer3") { GameCore.core.profile.upgrades.petAbilityBoost = GameCore.core.profile.upgrades.petAbilityBoost + 2; }
        if (UpgradeCode == "TisScratch") { GameCore.core.profile.upgrades.autoPrevent++; }
        if (UpgradeCode == "Enrage") { GameCore.core.profile.upgrades.autoEnrage++; }
        if (UpgradeCode == "Adrenaline") { GameCore.core.profile.upgrades.adrenaline++; }
        if (UpgradeCode == "AnyCritical") { GameCore.core.profile.upgrades.anyCritical++; }
        if (UpgradeCode == "QuickStick") { GameCore.core.profile.upgrades.quickStick++; }
        if (UpgradeCode == "QuickCharge") { GameCore.core.profile.upgrades.quickCharge++; }
        if (UpgradeCode == "CaseBoost") { GameCore.core.profile.upgrades.caseBoost++; }
        if (UpgradeCode == "RingBoost") { GameCore.core.profile.upgrades.ringBoost++; }
        if (UpgradeCode == "ExperienceBoost") { GameCore.core.profile.upgrades.experienceBoost++; }
		if (UpgradeCode == "GuaranteedDelivery") { GameCore.core.profile.upgrades.delivery++; }

        //Check Special Attacks...
        if (UpgradeCode == "SpecialAttack1-1")
        {
            //Create the Storm Special Attack...
            SuperPuckJamData.SpecialAttack newSpecial = new SuperPuckJamData.SpecialAttack();
            // Each base attack is created once and placed in its own fixed equipped slot: 0 for
            // PuckStorm, 1 for Howitzer, 2 for Enforcer, 3 for Check. Both Dictionary.Add calls
            // throw if the key already exists, so a base code can be applied only once per
            // profile. The store's isPurchased check on specialAttacks.ContainsKey keeps it from
            // being offered again. The name string is the key every follow-up code and store
            // lambda uses.
            newSpecial.name = "PuckStorm";
            newSpecial.modifierCooldown = 25;
            newSpecial.modifierRage = 1f;
            newSpecial.modifierRageStart = 0.5f;
            newSpecial.level = 1;
            newSpecial.modifierPrimary = 7;
            newSpecial.modifierSecondary = 0f;
            newSpecial.iconNumber = 9;

            //Add the open case to the profile...
            GameCore.core.profile.specialAttacks.Add(newSpecial.name, newSpecial);
            GameCore.core.profile.equippedSpecialAttacks.Add(0, newSpecial.name);
        }

        // These follow-up codes index specialAttacks directly and throw KeyNotFoundException
        // unless the base attack was bought first; the store only offers them once ContainsKey is
        // true. Each value written here is also the exact value the store's isPurchased lambda
        // compares against. Change one and you must change the other, or the upgrade shows as
        // unbought right after purchase.
        if (UpgradeCode == "SpecialAttack1-2") { GameCore.core.profile.specialAttacks["PuckStorm"].modifierCooldown = 20; }
        if (UpgradeCode == "SpecialAttack1-3") { GameCore.core.profile.specialAttacks["PuckStorm"].modifierPrimary = 12; }
        if (UpgradeCode == "SpecialAttack1-4") { GameCore.core.profile.specialAttacks["PuckStorm"].modifierSecondary = .04f; }

        if (UpgradeCode == "SpecialAttack2-1")
        {
            //Create the Howitzer Special Attack...
            SuperPuckJamData.SpecialAttack newSpecial = new SuperPuckJamData.SpecialAttack();
            // Howitzer starts with modifierRageStart 1f; SpecialAttack2-4 lowers it to .75f, which
            // is what the Trigger Finger row checks.
            newSpecial.name = "Howitzer";
            newSpecial.modifierCooldown = 30f;
            newSpecial.modifierRage = 1f;
            newSpecial.modifierRageStart = 1f;
            newSpecial.level = 1;
            newSpecial.modifierPrimary = 0f;
            newSpecial.modifierSecondary = 0f;
            newSpecial.iconNumber = 11;

            //Add the open case to the profile...
            GameCore.core.profile.specialAttacks.Add(newSpecial.name, newSpecial);
            GameCore.core.profile.equippedSpecialAttacks.Add(1, newSpecial.name);
        }

        if (UpgradeCode == "SpecialAttack2-2") { GameCore.core.profile.specialAttacks["Howitzer"].modifierPrimary = 1f; }
        if (UpgradeCode == "SpecialAttack2-3") { GameCore.core.profile.specialAttacks["Howitzer"].modifierSecondary = .6f; }
        if (UpgradeCode == "SpecialAttack2-4") { GameCore.core.profile.specialAttacks["Howitzer"].modifierRageStart = .75f; }
        
        if (UpgradeCode == "SpecialAttack3-1")
        {
            //Create the Enforcer Special Attack...
            SuperPuckJamData.SpecialAttack newSpecial = new SuperPuckJamData.SpecialAttack();
            // Enforcer is the only base attack that sets modifierLife and modifierTertiary.
            newSpecial.name = "Enforcer";
            newSpecial.modifierCooldown = 45f;
            newSpecial.modifierRage = 0f;
            newSpecial.modifierRageStart = 0f;
            newSpecial.modifierLife = 1f;
            newSpecial.level = 1;
            newSpecial.modifierPrimary = 1f;
            newSpecial.modifierSecondary = 0f;
            newSpecial.modifierTertiary = .25f;
            newSpecial.iconNumber = 10;

            //Add the open case to the profile...
            GameCore.core.profile.specialAttacks.Add(newSpecial.name, newSpecial);
            GameCore.core.profile.equippedSpecialAttacks.Add(2, newSpecial.name);
        }

        if (UpgradeCode == "SpecialAttack3-2") { GameCore.core.profile.specialAttacks["Enforcer"].modifierSecondary = 1f; }
        if (UpgradeCode == "SpecialAttack3-3") { GameCore.core.profile.specialAttacks["Enforcer"].modifierPrimary = 2f; }
        // Level 2 marks Gone Berserk as bought; the store row checks level == 2.
        if (UpgradeCode == "SpecialAttack3-4") { GameCore.core.profile.specialAttacks["Enforcer"].level = 2; }

        if (UpgradeCode == "SpecialAttack4-1")
        {
            //Create the Check Special Attack...
            SuperPuckJamData.SpecialAttack newSpecial = new SuperPuckJamData.SpecialAttack();
            // Check's follow-ups overwrite modifierRage, modifierPrimary and modifierCooldown with
            // the values its store rows compare against: .65f, 8 and 50.
            newSpecial.name = "Check";
            newSpecial.modifierCooldown = 60;
            newSpecial.modifierRage = 1f;
            newSpecial.modifierRageStart = 1f;
            newSpecial.level = 1;
            newSpecial.modifierPrimary = 2;
            newSpecial.iconNumber = 8;

            //Add the open case to the profile...
            GameCore.core.profile.specialAttacks.Add(newSpecial.name, newSpecial);
            GameCore.core.profile.equippedSpecialAttacks.Add(3, newSpecial.name);
        }

        if (UpgradeCode == "SpecialAttack4-2") { GameCore.core.profile.specialAttacks["Check"].modifierRage = .65f; }
        if (UpgradeCode == "SpecialAttack4-3") { GameCore.core.profile.specialAttacks["Check"].modifierPrimary = 8f; }
        if (UpgradeCode == "SpecialAttack4-4") { GameCore.core.profile.specialAttacks["Check"].modifierCooldown = 50; }

        //Check Equipment...
        if (UpgradeCode == "Equipment-RabbitsFoot") { GameCore.core.AddEquipment (UpgradeCode, 0, "masterLuckPercentage", 0.06f, EquipmentSlot.Neck); }
        // Each equipment code must equal the store row's "Equipment-" + name. The store marks a
        // row bought through profile.equipment.ContainsKey(code), and EquipUpgrade looks it up
        // through profile.equipment[code]. The slot passed here decides which item it displaces
        // when equipped, since a slot holds one item.
        if (UpgradeCode == "Equipment-Horseshoe") { GameCore.core.AddEquipment (UpgradeCode, 2, "masterSpecialCooldownModifier", 2f, EquipmentSlot.Neck); }
        if (UpgradeCode == "Equipment-DollarSign") { GameCore.core.AddEquipment (UpgradeCode, 1, "masterGoldModifier", 0.25f, EquipmentSlot.Neck); }
        if (UpgradeCode == "Equipment-PuzzleBox") { GameCore.core.AddEquipment (UpgradeCode, 3, "masterGoldModifier", 0.05f, EquipmentSlot.Neck); }
        // Uber items use the longer AddEquipment overload that takes three name and value pairs
        // before the slot.
        if (UpgradeCode == "Equipment-NeckUber") { GameCore.core.AddEquipment (UpgradeCode, 4, "masterSpecialCooldownModifier", 1f, "masterGoldModifier", .3f, "masterLuckPercentage", 0.075f, EquipmentSlot.Neck); }

        if (UpgradeCode == "Equipment-WarmHat") { GameCore.core.AddEquipment (UpgradeCode, 0, "masterSpecialCooldownModifier", 3f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-Headband") { GameCore.core.AddEquipment (UpgradeCode, 2, "masterSpecialRageRequirementModifier", 0.1f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-CapBrown") { GameCore.core.AddEquipment (UpgradeCode, 4, "masterGoldModifier", 0.1f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-CapRedBlue") { GameCore.core.AddEquipment (UpgradeCode, 6, "masterPuckCriticalPercentage", 0.0175f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-CapWhiteRed") { GameCore.core.AddEquipment (UpgradeCode, 8, "masterComboTimer", 4f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-CapBlue") { GameCore.core.AddEquipment (UpgradeCode, 10, "masterRageEnragePercentage", 0.02f, EquipmentSlot.Head); }
        // Red Cap passes a negative value for masterRageHitLoss; GoldenMask does the same with a
        // larger one.
        if (UpgradeCode == "Equipment-CapRed") { GameCore.core.AddEquipment (UpgradeCode, 12, "masterRageHitLoss", -0.075f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-CapOrange") { GameCore.core.AddEquipment (UpgradeCode, 14, "masterStickRechargeRate", 0.03f, EquipmentSlot.Head); }
        if (UpgradeCode == "Equipment-HatUber") { GameCore.core.AddEquipment (UpgradeCode, 16, "masterSpecialCooldownModifier", 3f, "masterPuckCriticalPercentage", 0.02f, "masterSpecialRageRequirementModifier", 0.05f, EquipmentSlot.Head); }

        if (UpgradeCode == "Equipment-BattleDamage") { GameCore.core.AddEquipment (UpgradeCode, 2, "masterDamageAvoidCriticalPercentage", 0.02f, EquipmentSlot.Face); }
        if (UpgradeCode == "Equipment-ShadesCool") { GameCore.core.AddEquipment (UpgradeCode, 4, "masterEnemyMissPercentage", 0.03f, EquipmentSlot.Face); }
        if (UpgradeCode == "Equipment-ShadesRuby") { GameCore.core.AddEquipment (UpgradeCode, 6, "masterPuckWeakSpotForgivnessPercentage", 0.03f, EquipmentSlot.Face); }
        if (UpgradeCode == "Equipment-PlayoffBeard") { GameCore.core.AddEquipment (UpgradeCode, 8, "masterLuckPercentage", 0.12f, EquipmentSlot.Face); }
        if (UpgradeCode == "Equipment-GoldenMask") { GameCore.core.AddEquipment (UpgradeCode, 0, "masterRageHitLoss", -0.15f, "masterSpecialRageCostModifier", 0.2f, EquipmentSlot.Face); }
        if (UpgradeCode == "Equipment-MaskUber") { GameCore.core.AddEquipment (UpgradeCode, 10, "masterEnemyMissPercentage", 0.04f, "masterDamageAvoidCriticalPercentage", 0.03f, EquipmentSlot.Face); }

        if (UpgradeCode == "Equipment-PuckBlade") { GameCore.core.AddEquipment (UpgradeCode, 1, "masterPuckDecapitationPercentage", 0.07f, EquipmentSlot.Puck); }
        if (UpgradeCode == "Equipment-PuckBurger") { GameCore.core.AddEquipment (UpgradeCode, 2, "masterPuckFoodModifier", 0.03f, EquipmentSlot.Puck); }
        if (UpgradeCode == "Equipment-PuckRainbow") { GameCore.core.AddEquipment (UpgradeCode, 3, "masterPuckRainbowKillPercentage", 0.045f, EquipmentSlot.Puck); }
        if (UpgradeCode == "Equipment-ToiletPaper") { GameCore.core.AddEquipment (UpgradeCode, 4, "masterToiletPaperExplosionPercentage", 0.06f, EquipmentSlot.Puck); }
        // After the last code check, upgradesPurchased goes up once for every call whatever the
        // code, including ring, pet, equipment and follow-up purchases. Start uses this count for
        // its tooltip thresholds.
        if (UpgradeCode == "Equipment-PuckUber") { GameCore.core.AddEquipment (UpgradeCode, 5, "masterPuckMagicMisslePercentage", 0.025f, "masterPuckCriticalPercentage", 0.01f, EquipmentSlot.Puck); }

        //increment upgrades stat
        GameCore.core.profile.statisticsTotals.upgradesPurchased++;
        
        //Save the profile...
        if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }

    /// <summary>
    /// Applies the level up.
    /// </summary>
    /// <param name="UpgradeCode">Upgrade code.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void ApplyLevelUp(string UpgradeCode, bool SaveProfile)
    {
        //Carrot
        if (UpgradeCode == "Level-2") { GameCore.core.AdjustCoins (500); }

        //Pet
        if (UpgradeCode == "Level-3")
        {
            //Create and name the new pet.  Update it...
            SuperPuckJamData.Pet newPet = new SuperPuckJamData.Pet ();
            // Only Level-2, Level-3 and Level-7 change the profile here. Every other Level- code
            // goes straight on to the save and the achievement step. The eagle gets its id from
            // GenerateNewPetID for the same key reason as server-sent pets.
            newPet.itemLevel = 4;
            newPet.level = 1;
            newPet.maxLevel = 4;
            newPet.imageNumber = 3;
            newPet.iconNumber = 42;
            newPet.nameType = "Eagle";
            newPet.movementType = "fl";
            newPet.id = GameCore.core.GenerateNewPetID ();
            newPet.nameName = "Ketchup";
            newPet.nameCustom = "Ketchup";
            newPet.modifierSpecialType = "specialMedic";
            newPet.modifierPrimary = .02f;
            newPet.modifierPrimaryVariable = "masterGoldModifierBosses";

            //Add it to the profile.
            GameCore.core.profile.pets.Add (newPet.id, newPet);
        }

        //Gold
        if (UpgradeCode == "Level-7") { GameCore.core.AdjustCoins (2500); }
		
		//Save the profile...
		if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }

		//Process new achievements...
		GameCore.core.ProcessLevelAchievements ();
    }
    
    /// <summary>
    /// Equips the upgrade.
    /// </summary>
    /// <param name="UpgradeCode">Upgrade code.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void EquipUpgrade(string UpgradeCode, bool SaveProfile)
    {
        //Check if it's for a ring.
        if (UpgradeCode.StartsWith ("Ring-"))
        {
            //Turn the id into a number.
            int ringId = int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]);
            
            //If the item is not already in the equipped Rings and it is in the profile, equip it...
            if (!GameCore.core.profile.equippedRings.ContainsKey (ringId) && GameCore.core.profile.rings.ContainsKey (ringId)) { GameCore.core.profile.equippedRings.Add (ringId, GameCore.core.profile.rings [ringId]); }

        }
        else if (UpgradeCode.StartsWith ("Pet-"))
        {
            // Equipping a pet first clears equippedPets, so at most one pet is ever equipped
            // through this method. Rings have no count check here. For equipment, the code must
            // exist in profile.equipment or the indexer throws; an item already in the same slot
            // is replaced.
            int petId = int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]);
            
            //Only have 1 pet at a time.
            if (GameCore.core.profile.equippedPets.Count > 0) { GameCore.core.profile.equippedPets.Clear (); }
            
            //If the item is not already in the equipped Pets and it is in the profile, equip it...
            if (!GameCore.core.profile.equippedPets.ContainsKey (petId) && GameCore.core.profile.pets.ContainsKey (petId)) { GameCore.core.profile.equippedPets.Add (petId, GameCore.core.profile.pets [petId]); }
        }
        else
        {
            //equipment
            SuperPuckJamData.Equipment currentEquipment = GameCore.core.profile.equipment [UpgradeCode];
            
            //If it's already in the slot, replace it...
            if (GameCore.core.profile.equippedEquipment.ContainsKey (currentEquipment.equipmentSlot)) { GameCore.core.profile.equippedEquipment.Remove (currentEquipment.equipmentSlot); }
            
            //Add it.
            GameCore.core.profile.equippedEquipment.Add (currentEquipment.equipmentSlot, UpgradeCode);
        }

        //Play there a gold coin on.
        GameCore.core.PlaySound ("Equip");
        
        //Save the profile...
        if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }
    
    /// <summary>
    /// Removes the upgrade.
    /// </summary>
    /// <param name="UpgradeCode">Upgrade code.</param>
    /// <param name="SaveProfile">If set to <c>true</c> save profile.</param>
    public void RemoveUpgrade(string UpgradeCode, bool SaveProfile)
    {
        //Check if it's for a ring.
        if (UpgradeCode.StartsWith ("Ring-"))
        {
            //Turn the id into a number.
            int ringId = int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]);
            
            //If the item is in the equipped Rings, unequip it...
            if (GameCore.core.profile.equippedRings.ContainsKey (ringId)) { GameCore.core.profile.equippedRings.Remove (ringId); }
        }
        else if (UpgradeCode.StartsWith ("Pet-"))
        {
            // Unequipping leaves the item owned, and an id not in the equipped dictionary is a
            // no-op. Equipment codes still need to exist in profile.equipment.
            int petId = int.Parse (UpgradeCode.Split (new char[]{ '-' }) [1]);
            
            //If the item is in the equipped Pets, unequip it...
            if (GameCore.core.profile.equippedPets.ContainsKey (petId)) { GameCore.core.profile.equippedPets.Remove (petId); }
        }
        else
        {
            //equipment
            SuperPuckJamData.Equipment currentEquipment = GameCore.core.profile.equipment [UpgradeCode];
            
            //If it's in the slot, remove it...
            if (GameCore.core.profile.equippedEquipment.ContainsKey (currentEquipment.equipmentSlot)) { GameCore.core.profile.equippedEquipment.Remove (currentEquipment.equipmentSlot); }
        }
        
        //Save the profile...
        if (SaveProfile) { ProfileLoader.Save (GameCore.core.profile); }
    }

    /// <summary>
    /// Raises the confirm purchase event.
    /// </summary>
    /// <param name="confirmCode">Confirm code.</param>
    public void ConfirmPurchase(string confirmCode, float confirmCost)
    {
        //If googleAnalytics is set, log the screen.
        if (googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Buy", confirmCode, (long) confirmCost); }
        
        //Take care of the Canvas
        SettingsCanvas.gameObject.SetActive(false);
        foreground.enabled = false;
        foreground.color = Color.clear;

        //Apply the upgrade...
        ApplyUpgrade (confirmCode, false);
        
        //Updat the statistic...
        GameCore.core.profile.statisticsTotals.goldSpent += confirmCost;

        //Take Cost...
        GameCore.core.AdjustCoins (-confirmCost);

        //Play there a gold coin on.
        GameCore.core.PlaySound ("Purchase");

        //Process Purchase Achievements
        GameCore.core.ProcessPurchaseAchievements();
    }
	
	/// <summary>
	/// Confirms the sale.
	/// </summary>
	/// <param name="Item">Item.</param>
	/// <param name="confirmCost">Confirm cost.</param>
	public void ConfirmSale(StoreItem Item, float confirmCost)
	{
		//If googleAnalytics is set, log the screen.
		if (Item.code.StartsWith ("Ring-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Sell", "Ring", (long) confirmCost); }
		// The analytics value is the sale price cast to long.
		if (Item.code.StartsWith ("Pet-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Sell", "Pet", (long) confirmCost); }
		
		//Take care of the Canvas
		SettingsCanvas.gameObject.SetActive(false);
		foreground.enabled = false;
		foreground.color = Color.clear;
		
		//Apply the upgrade...
		ApplySale (Item, false);
		
		//Updat the statistic...
		GameCore.core.profile.statisticsTotals.equipmentSold ++;
		// goldFromSales and equipmentSold feed the totals views in LoadStatistics.
		GameCore.core.profile.statisticsTotals.goldFromSales += confirmCost;
		
		//Take Cost...
		GameCore.core.AdjustCoins (confirmCost);
		
		//Play there a gold coin on.
		GameCore.core.PlaySound ("Purchase");
		
		//Process Purchase Achievements
		GameCore.core.ProcessPurchaseAchievements();
	}

    /// <summary>
    /// Confirms the upgrade equipment.
    /// </summary>
    /// <param name="Item">Item.</param>
    /// <param name="confirmCost">Confirm cost.</param>
    public void ConfirmUpgradeEquipment(StoreItem Item, float confirmCost)
    {
		//If googleAnalytics is set, log the screen.
		if (Item.code.StartsWith ("Ring-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Upgrade", "Ring", (long) confirmCost); }
		if (Item.code.StartsWith ("Pet-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Upgrade", "Pet", (long) confirmCost); }
		
        //Take care of the Canvas
        SettingsCanvas.gameObject.SetActive(false);
        foreground.enabled = false;
        foreground.color = Color.clear;

        //Apply the upgrade...
        ApplyEquipmentUpgrade(Item, false);
        
		//Updat the statistic...
		GameCore.core.profile.statisticsTotals.equipmentUpgrades ++;
		// Upgrades count toward goldSpent like purchases, and separately toward equipmentUpgrades.
		GameCore.core.profile.statisticsTotals.goldSpent += confirmCost;

        //Take Cost...
        GameCore.core.AdjustCoins (-confirmCost);

        //Play there a gold coin on.
        GameCore.core.PlaySound ("Purchase");

        //Handle special Title changes...
        if (Item.code.StartsWith ("Ring-"))
        {
            //Get the ring.
            SuperPuckJamData.Ring ring = GameCore.core.profile.rings [Item.itemID];

            //Set the items...
            Item.title = ring.GetTitle ();
            // The row's title, description and cost are refreshed from the upgraded ring, so the
            // next quote starts from the new level's cost.
            Item.description = ring.GetDescription ();
            Item.cost = ring.GetCost () * masterStoreDiscount;
        }
        else if (Item.code.StartsWith ("Pet-"))
        {
            //Get the pet.
            SuperPuckJamData.Pet pet = GameCore.core.profile.pets [Item.itemID];

            //Set the items...
            Item.title = pet.GetTitle ();
            Item.description = pet.GetDescription ();
            // Same refresh for a pet.
            Item.cost = pet.GetCost () * masterStoreDiscount;
        }

        //Update it...
        Item.Initialize (false);

        //Flash the item...
        Item.FlashBackgroundPurchase ();

        //Process Purchase Achievements
        GameCore.core.ProcessPurchaseAchievements();
    }

    /// <summary>
    /// Confirms the rename equipment.
    /// </summary>
    /// <param name="Item">Item.</param>
    public void ConfirmRenameEquipment(StoreItem Item)
    {
		//If googleAnalytics is set, log the screen.
		if (Item.code.StartsWith ("Ring-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Rename", "Ring", 0); }
		if (Item.code.StartsWith ("Pet-") && googleAnalytics != null) { googleAnalytics.LogEvent ("Store", "Rename", "Pet", 0); }

        //Take care of the Canvas
        RenameCanvas.gameObject.SetActive(false);
        foreground.enabled = false;
        foreground.color = Color.clear;

        //Apply the upgrade...
        ApplyEquipmentRename(Item, true);

        //Play there a gold coin on.
        GameCore.core.PlaySound ("Purchase");

        //Handle special Title changes
        if (Item.code.StartsWith ("Ring-"))
        {
            //Get the ring.
            SuperPuckJamData.Ring ring = GameCore.core.profile.rings [Item.itemID];

            //Set the items...
            ring.nameCustom = renameText.text;
            Item.title = ring.GetTitle ();
        }
        else if (Item.code.StartsWith ("Pet-"))
        {
            //Get the pet.
            SuperPuckJamData.Pet pet = GameCore.core.profile.pets [Item.itemID];

            //Set the items...
            pet.nameCustom = renameText.text;
            Item.title = pet.GetTitle ();
        }

        //Update it...
        Item.Initialize (false);

        //Flash the item...
        Item.FlashBackgroundPurchase ();
    }

    /// <summary>
    /// Loads the upgrade store.
    /// </summary>
    public void LoadUpgradeStore()
    {
		//If googleAnalytics is not null, log it.
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("UpgradeShop-UpgradesAbilities"); }
		
        //Switch modes...
        HideStoreSelector();
        // The old rows are destroyed and layout restarts at row 0 before the new list is built.
        ResetStoreItems();

        //Update text and items...
        statScore.text = "Upgrades & Abilities";
        // Store modes: 0 here, 1 special attacks, 2 equipment, 3 consumables. ToggleStoreType
        // cycles 0 to 1 to 2 and back.
        storeMode = 0;

        //Add all the items.
        AddUpgradeItemsToStore();
    }

    /// <summary>
    /// Loads the special attack store.
    /// </summary>
    public void LoadSpecialAttackStore()
    {
		//If googleAnalytics is not null, log it.
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("UpgradeShop-SpecialAttacks"); }
		
        //Switch modes...
        HideStoreSelector();
        ResetStoreItems();

        //Update text and items...
        statScore.text = "Special Attacks";
        storeMode = 1;

        //Add all the items.
        AddSpecialAttackItemsToStore();
    }

    /// <summary>
    /// Loads the consumable store.
    /// </summary>
    public void LoadConsumableStore()
    {
		//If googleAnalytics is not null, log it.
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("UpgradeShop-Consumables"); }
		
        //Switch modes...
        HideStoreSelector();
        ResetStoreItems();

        //Update text and items...
        statScore.text = "Consumables";
        storeMode = 3;

        //Add all the items.
        AddConsumableItemsToStore();
    }

    /// <summary>
    /// Loads the equipment store.
    /// </summary>
    public void LoadEquipmentStore()
    {
		//If googleAnalytics is not null, log it.
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("UpgradeShop-Equipment"); }
		
        //Switch modes...
        HideStoreSelector();
        ResetStoreItems();

        //Update text and items...
        statScore.text = "Equipment & Pets";
        storeMode = 2;

        //Add all the items.
        AddEquipmentItemsToStore();
    }
	
	/// <summary>
	/// Loads the level progress.
	/// </summary>
	public void LoadLevelProgress()
	{
		//If googleAnalytics is not null, log it.
		if (googleAnalytics != null) { googleAnalytics.LogScreen ("LevelProgress"); }
		
		//Clear the detail screen.
		ResetStoreItems ();
		
		//Add the level items.
		storeMode = 4;
		// 28 is the level cap here, in LevelUp and in LevelScene, and Level-28 is the last reward
		// row; all of these have to change together. The panel is moved up 1.05 units per level
		// above 3 so the row being filled is in view; perceived level 10 moves it 7.35 units. The
		// scene must hold an object named Back with a Button, because it is made interactable only
		// here or when LevelUp finishes.
		AddLevelItemsToStore ();

		//Check if we need to do any leveling up...
		if (GameCore.core.profile.perceivedExperience < GameCore.core.profile.experience && GameCore.core.profile.perceivedLevel < 28)
		{
			//Start the animation from the beginning...
			itemPanel.Translate (0, 1.05f * (GameCore.core.profile.perceivedLevel - 3), 0);

			//Now run the event...
			StartCoroutine (LevelUp ());
		}
		else { GameObject.Find ("Back").GetComponent<Button> ().interactable = true; }
	}


    /// <summary>
    /// Levels up.
    /// </summary>
    /// <returns>The up.</returns>
    public IEnumerator LevelUp()
    {
        //Get the Level bar.
        LevelBar bar = FindObjectOfType<LevelBar>();

        //Don't let the player use this...
        bool levelUp = true;

        //While we're less than the required amount...
        while (GameCore.core.profile.perceivedExperience < GameCore.core.profile.experience)
        {
            //Get the original Experience...
            float currentExp = GameCore.core.profile.perceivedExperience;
            
            //Now, get the range of current to end level...
            float startingExp = GameCore.core.GetNextLevelExperience ((int) GameCore.core.profile.perceivedLevel - 1);
            // Each pass covers one level, bounded by GetNextLevelExperience for perceivedLevel - 1
            // and perceivedLevel. The next pass sees a new range only if bar.LevelUp raises
            // perceivedLevel. With the level unchanged, a pass would recompute the same range and
            // find nothing left to fill.
            float endingExp = GameCore.core.GetNextLevelExperience ((int) GameCore.core.profile.perceivedLevel);
            // endingExp and endingExpLevel start equal. endingExp may be clipped to the real
            // experience below, while endingExpLevel keeps the level end for the speed and beep
            // arithmetic. Example: a range of 1000 to 2000 with experience 1500 gives endingExp
            // 1500 and no level-up.
            float endingExpLevel = GameCore.core.GetNextLevelExperience ((int) GameCore.core.profile.perceivedLevel);

            //Check the ending Experience against the current Experience.
            if (endingExp > GameCore.core.profile.experience)
            {
                //Adjust ending Experience, and do not level...
                endingExp = GameCore.core.profile.experience;
                // levelUp is never set back to true. The pass that stops short of a level boundary
                // is therefore the last one: perceivedExperience then equals experience and the
                // while ends.
                levelUp = false;
            }

            //Get the pct...
            float pct = (endingExp - startingExp) / (endingExpLevel - startingExp);

            //Adjust it up.
            if (pct < .5f) { pct = .5f; }

            //Create a counter for beeps...
            float counter = 0f;

            //Now go through a loop...
            for (float x = currentExp; x < endingExp; x += ((endingExpLevel - startingExp) / 2.45f) * pct * Time.deltaTime)
            {
                //Beep?
                counter += Time.deltaTime;
                // The bar fills at (range / 2.45) * pct experience per second, where pct is the
                // share of the level this pass covers, raised to at least .5. A full level, or any
                // share of .5 or more, fills in about 2.45 seconds. Smaller shares fill at the .5
                // rate, so 100 of a 1000-wide level fills at about 204 per second and takes about
                // 0.49 s. The beep interval is .3 - .22 * (x / endingExpLevel) seconds and shrinks
                // as the bar nears the level end: at x 1500 of 2000 it is .3 - .165 = .135 s.
                if (counter > .3f - .22f * (x / endingExpLevel)) { counter = 0; GameCore.core.PlaySound ("Beep"); }

                //Update it and wait.
                GameCore.core.profile.perceivedExperience = x;

                //And wait before doing it again.
                yield return 0;
            }

            //Ensure this gets to where it needs...
            GameCore.core.profile.perceivedExperience = endingExp;

            //Check if we should level up...
            if (levelUp && GameCore.core.profile.perceivedLevel < 28)
            {
                //Do it.
                bar.LevelUp (true, false);

                //Wait it out...
                yield return new WaitForSeconds (2.7f);
            }
            else if (levelUp) { break; }
        }

        //Ensure...
        GameCore.core.profile.perceivedExperience = GameCore.core.profile.experience;

        //Once done, unlock this button.
        GameObject.Find ("Back").GetComponent<Button> ().interactable = true;
    }

    /// <summary>
    /// Raises the store type event.
    /// </summary>
    public void ToggleStoreType()
    {
        //Switch the storemode.
        switch (storeMode)
        {
        //Switch from the upgrades.
        case (0): LoadSpecialAttackStore (); break;

        //Switch from the special attacks.
        case (1): LoadEquipmentStore (); break;

        //Switch from the equipment.
        case (2): LoadUpgradeStore (); break;
        }
    }

    /// <summary>
    /// Hides the store selector.
    /// </summary>
    public void HideStoreSelector()
    {
        //Make it all go away!
        storeTypePanel.SetActive(false);
        itemCanvas.SetActive(true);
        storeHeaderButton.SetActive(true);
    }

    /// <summary>
    /// Resets the store items.
    /// </summary>
    public void ResetStoreItems()
    {
        //Destory the list items
        foreach (StoreItem item in storeItems)
        {
            //Make like silly putty.
            Destroy(item.gameObject);
        }

        //Initialize the list...
        storeItems = new List<StoreItem>();

        //Mega Hack!
        itemPanel.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 100);

        //Reset position to 0
        itemPosition = 0;
        // The next row starts at the top with no indent.
        requiredIndent = 0;
    }

    /// <summary>
    /// Adds the special attack items to store.
    /// </summary>
    public void AddSpecialAttackItemsToStore()
    {
        //Build the HTML
        AddItemToPanel("Puck Storm", "Flick a random chunk of 7 pucks. Consumes all of your rage but only requires 50% rage. Cooldown: 25 seconds.", 500, "SpecialAttack1-1", GameCore.core.storeIcons[29], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm"), () => true);
        // Indent works as a chain. Each AddItemToPanel call places its row at the current indent
        // and then raises it by one, and AddSpaceToPanel sets it outright. The base attack sits at
        // indent 0 and its first follow-up at 1; AddSpaceToPanel(0f, 1f) then puts the next
        // follow-ups back at 1 as siblings. AddSpaceToPanel(0.4f, 0f) leaves a gap of 0.4 rows,
        // about 25 pixels at 63 per row, and starts the next attack at indent 0. The display order
        // of follow-ups need not follow their codes: 1-4 is listed before 1-3.
        AddItemToPanel("Puck Storm - Refractory Training", "Reduces the cooldown of Puck Storm to 20 seconds.", 2000, "SpecialAttack1-2", GameCore.core.storeIcons[30], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm") && GameCore.core.profile.specialAttacks ["PuckStorm"].modifierCooldown == 20, () => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Puck Storm - Hail Warning", "Adds a large chance that pucks launched by Puck Storm go critical. Stacks with Critical Slapshot upgrades. ", 10000, "SpecialAttack1-4", GameCore.core.storeIcons[30], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm") && GameCore.core.profile.specialAttacks ["PuckStorm"].modifierSecondary == .04f, () => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Puck Storm - Fish In a Barrel", "Adds 5 more pucks to Puck Storm for a total of 12!", 20000, "SpecialAttack1-3", GameCore.core.storeIcons[31], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm") && GameCore.core.profile.specialAttacks ["PuckStorm"].modifierPrimary == 12, () => GameCore.core.profile.specialAttacks.ContainsKey ("PuckStorm"));
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("The Howitzer", "The next 3 shots travel through all obstacles. Requires full rage and consumes all of the rage meter. Cooldown: 30 seconds.", 1000, "SpecialAttack2-1", GameCore.core.storeIcons[25], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer"), () => true);
        AddItemToPanel("The Howitzer - Armor Piercing Rounds", "Howitzer shots now damage through helmets and other defensive equipment!", 3750, "SpecialAttack2-2", GameCore.core.storeIcons[26], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer") && GameCore.core.profile.specialAttacks ["Howitzer"].modifierPrimary == 1, () => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer"));
        AddSpaceToPanel (0f, 1f);
        // This compares modifierRageStart against the double literal .75. It still matches the
        // .75f written by SpecialAttack2-4 because 0.75 is exact in binary. The other rows compare
        // against the same float literals the purchase code writes, such as .04f, .6f and .65f,
        // and only equal those exact values.
        AddItemToPanel("The Howitzer - Trigger Finger", "Howitzer now shoots 4 times and has its rage requirement reduced by 25%!", 15000, "SpecialAttack2-4", GameCore.core.storeIcons[26], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer") && GameCore.core.profile.specialAttacks ["Howitzer"].modifierRageStart == .75, () => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("The Howitzer - Hat-Trick", "Howitzer always shoots 2 pucks at once and has a 60% chance to shoot 3 pucks!", 30000, "SpecialAttack2-3", GameCore.core.storeIcons[27], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer") && GameCore.core.profile.specialAttacks ["Howitzer"].modifierSecondary == .6f, () => GameCore.core.profile.specialAttacks.ContainsKey ("Howitzer"));
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Enforcer Stance", "Increases rage & stick meter accumulation, and speeds up puck charging, until hit, where the player releases a damaging blast. Deals one damage to the player when activated. Cooldown: 45 seconds.", 2000, "SpecialAttack3-1", GameCore.core.storeIcons[19], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer"), () => true);
        AddItemToPanel("Enforcer Stance - Havin' A Bad Day", "The player becomes enraged when hit while Enforcer Stance is active.", 7500, "SpecialAttack3-2", GameCore.core.storeIcons[20], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer") && GameCore.core.profile.specialAttacks ["Enforcer"].modifierSecondary == 1, () => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Enforcer Stance - Gone Berserk", "If the player is at one life, Inforcer Stance can now be used and has no cost!", 20000, "SpecialAttack3-4", GameCore.core.storeIcons[20], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer") && GameCore.core.profile.specialAttacks ["Enforcer"].level == 2, () => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Enforcer Stance - Split the D", "The player must get hit twice to lose Enforcer Stance!", 40000, "SpecialAttack3-3", GameCore.core.storeIcons[21], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer") && GameCore.core.profile.specialAttacks ["Enforcer"].modifierPrimary == 2, () => GameCore.core.profile.specialAttacks.ContainsKey ("Enforcer"));
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Better Check Yo'self", "Deal a double damage slam to all enemies and projectiles! Requires full rage and consumes all of the rage meter. Cooldown: 60 seconds.", 4000, "SpecialAttack4-1", GameCore.core.storeIcons[12], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Check"), () => true);
        AddItemToPanel("Better Check Yo'self - Grinders Edge", "Reduces rage consumption of Better Check Yo'self by 35%!", 12500, "SpecialAttack4-2", GameCore.core.storeIcons[13], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Check") && GameCore.core.profile.specialAttacks ["Check"].modifierRage == .65f, () => GameCore.core.profile.specialAttacks.ContainsKey ("Check"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Better Check Yo'self - Swift Punishment", "Cooldown period is reduced by 10 seconds!", 25000, "SpecialAttack4-4", GameCore.core.storeIcons[13], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Check") && GameCore.core.profile.specialAttacks ["Check"].modifierCooldown == 50, () => GameCore.core.profile.specialAttacks.ContainsKey ("Check"));
        AddSpaceToPanel (0f, 1f);
        AddItemToPanel("Better Check Yo'self - Turnbuckle Charge", "Increases damage to 8x damage!", 50000, "SpecialAttack4-3", GameCore.core.storeIcons[14], ItemID => GameCore.core.profile.specialAttacks.ContainsKey ("Check") && GameCore.core.profile.specialAttacks ["Check"].modifierPrimary == 8, () => GameCore.core.profile.specialAttacks.ContainsKey ("Check"));
    }

    /// <summary>
    /// Adds the consumable items to store.
    /// </summary>
    public void AddConsumableItemsToStore()
    {
    }

    /// <summary>
    /// Adds the level items to store.
    /// </summary>
    public void AddLevelItemsToStore()
    {
        //Add level up prizes
        AddItemToPanel("500 Gold", "If you were to spend it all in one place I suggest the upgrade shop.", -3f, "Level-2", GameCore.core.storeIcons[59], ItemID => GameCore.core.profile.perceivedLevel >= 2f, () => false);
        // The Level- codes match those ApplyLevelUp checks, and rows run up to the cap of 28.
        // isAvailable is always false, so these rows can never be bought; isPurchased marks every
        // reward whose level has been reached.
        AddItemToPanel("Ketchup The Eagle Medic", "Have fun flying your first pet, that is if you don't forget to equip him.", -3f, "Level-3", GameCore.core.storeIcons[42], ItemID => GameCore.core.profile.perceivedLevel >= 3f, () => false);
        AddItemToPanel("+5% Stick Recharge Rate", "It's not the size of the stick, it's how you use it.", -3f, "Level-4", GameCore.core.storeIcons[22], ItemID => GameCore.core.profile.perceivedLevel >= 4f, () => false);
        AddItemToPanel("Item Grab Unlocked", "You are now able to tap your item slot when empty to save the next item even if you would have otherwise automatically used it.", -3f, "Level-5", GameCore.core.storeIcons[55], ItemID => GameCore.core.profile.perceivedLevel >= 5f, () => false);
        AddItemToPanel("+5% Rage", "Don't you hate it when people creep into the intersection just to barely move when the light turns green...", -3f, "Level-6", GameCore.core.storeIcons[32], ItemID => GameCore.core.profile.perceivedLevel >= 6f, () => false);
        AddItemToPanel("2500 Gold & +5% Gold From Enemies", "Better stash it before people wonder where you got it.", -3f, "Level-7", GameCore.core.storeIcons[58], ItemID => GameCore.core.profile.perceivedLevel >= 7f, () => false);
        AddItemToPanel("+15% Counterattack & +2% Luck", "An eye for an eye, a tooth for a tooth. Then maybe steal his car later.", -3f, "Level-8", GameCore.core.storeIcons[19], ItemID => GameCore.core.profile.perceivedLevel >= 8f, () => false);
        AddItemToPanel("-5% Special Attack Cooldown Speed", "Staying in the penalty box is more of a suggestion really.", -3f, "Level-9", GameCore.core.storeIcons[30], ItemID => GameCore.core.profile.perceivedLevel >= 9f, () => false);
        AddItemToPanel("Puck/Stick Can Be Charged Twice", "Have time to charge it once? Charge it again for double impact!.", -3f, "Level-10", GameCore.core.storeIcons[24], ItemID => GameCore.core.profile.perceivedLevel >= 10f, () => false);
        AddItemToPanel("+5% Preemptive Attack", "I think that guy over there is thinking about looking at you funny.", -3f, "Level-11", GameCore.core.storeIcons[5], ItemID => GameCore.core.profile.perceivedLevel >= 11f, () => false);
        AddItemToPanel("-50% Rage Loss From Stray Pucks", "Half of the rage loss after too many missed pucks means more time figuring out where they are all coming from.", -3f, "Level-12", GameCore.core.storeIcons[33], ItemID => GameCore.core.profile.perceivedLevel >= 12f, () => false);
        AddItemToPanel("25% Chance Magic Wave Attack Does 2x Damage", "I don't think 'wave to the crowd' means what you think it means.", -3f, "Level-13", GameCore.core.storeIcons[64], ItemID => GameCore.core.profile.perceivedLevel >= 13f, () => false);
        AddItemToPanel("+15% Gold From Bosses", "It's probably better they don't carry all that cash around anyway.", -3f, "Level-14", GameCore.core.storeIcons[54], ItemID => GameCore.core.profile.perceivedLevel >= 14f, () => false);
        AddItemToPanel("-15% Rage Loss When Hit", "I'd tell you to calm down but that only makes you more angry.", -3f, "Level-15", GameCore.core.storeIcons[12], ItemID => GameCore.core.profile.perceivedLevel >= 15f, () => false);
        AddItemToPanel("+5% Stick Recharge & +5% Rage", "Remember that time when your friends friend came to the party and didn't bring anything?", -3f, "Level-16", GameCore.core.storeIcons[34], ItemID => GameCore.core.profile.perceivedLevel >= 16f, () => false);
        AddItemToPanel("Sucka Shield Does Damage When Lost", "Teach them not to wail on the guy who's all glowing and sparkly.", -3f, "Level-17", GameCore.core.storeIcons[63], ItemID => GameCore.core.profile.perceivedLevel >= 17f, () => false);
        AddItemToPanel("-5% Special Cooldown Speed & +5% Preemptive Attack", "Waving it around will not make it cool off faster.", -3f, "Level-18", GameCore.core.storeIcons[31], ItemID => GameCore.core.profile.perceivedLevel >= 18f, () => false);
        AddItemToPanel("+15% Gold From Enemies & Chance Gold Bars Become Emeralds", "It's a wonder we don't use this technology on our own gold.", -3f, "Level-19", GameCore.core.storeIcons[59], ItemID => GameCore.core.profile.perceivedLevel >= 19f, () => false);
        AddItemToPanel("No Rage Loss From Stray Pucks", "A puck in the face is worth two in the gut - David Hasselhoff", -3f, "Level-20", GameCore.core.storeIcons[35], ItemID => GameCore.core.profile.perceivedLevel >= 20f, () => false);
        AddItemToPanel("Start With 3x Combo Multiplier", "If you get into a fight and noone is there to count combos than did it really happen?", -3f, "Level-21", GameCore.core.storeIcons[15], ItemID => GameCore.core.profile.perceivedLevel >= 21f, () => false);
        AddItemToPanel("Grenades do 2x As Much Damage & +10% Gold From Bosses", "I'm pretty sure even a normal grenade would kill you but no sense cheaping out.", -3f, "Level-22", GameCore.core.storeIcons[68], ItemID => GameCore.core.profile.perceivedLevel >= 22f, () => false);
        AddItemToPanel("Poison Now Also Enrages", "I don't know why it didn't before.", -3f, "Level-23", GameCore.core.storeIcons[62], ItemID => GameCore.core.profile.perceivedLevel >= 23f, () => false);
        AddItemToPanel("+25% Gold in Cases", "If you can get the damn things open.", -3f, "Level-24", GameCore.core.storeIcons[72], ItemID => GameCore.core.profile.perceivedLevel >= 24f, () => false);
        AddItemToPanel("Increased Case Chance", "What cha gonna do with all that junk.", -3f, "Level-25", GameCore.core.storeIcons[61], ItemID => GameCore.core.profile.perceivedLevel >= 25f, () => false);
        AddItemToPanel("Uber Equipment Unlocked!", "They were in the equipment room the whole time behind a case of pretzels marked pucks.", -3f, "Level-26", GameCore.core.storeIcons[48], ItemID => GameCore.core.profile.perceivedLevel >= 26f, () => false);
        AddItemToPanel("Charged Shots Deal 3x Damage During Enforcer Stance", "If rage can be transferred to inanimate objects I would be really careful around punching bags and office printers.", -3f, "Level-27", GameCore.core.storeIcons[7], ItemID => GameCore.core.profile.perceivedLevel >= 27f, () => false);
        AddItemToPanel("+15% Higher Level Items Found In Cases", "Don't ask us how we know. Ok, we switched suppliers.", -3f, "Level-28", GameCore.core.storeIcons[52], ItemID => GameCore.core.profile.perceivedLevel >= 28f, () => false);
    }
    
    /// <summary>
    /// Adds the equipment items to store.
    /// </summary>
    public void AddEquipmentItemsToStore()
    {
        //Add the rings...
        AddCategoryToPanel("Rings");
        
        //If the player has no rings, add helpful message.
        if (GameCore.core.profile.rings.Count == 0) { AddCategoryToPanel ("Find cases in game to get rings!", true); }
        
        // The code "Ring-" + id is what EquipUpgrade and RemoveUpgrade split on '-' and parse back
        // to the dictionary key, and itemID carries the same id for the isPurchased and isEquipped
        // lambdas. iconNumber must index into storeIcons.
        foreach (var currentRing in GameCore.core.profile.rings)
        {
            //Grab the ring...
            SuperPuckJamData.Ring ring = currentRing.Value;
            
            //Add the ring to the item...
            AddItemToPanel(ring.GetTitle (), ring.GetDescription (), ring.GetCost (), "Ring-" + ring.id, GameCore.core.storeIcons[ring.iconNumber],
            ItemID => GameCore.core.profile.rings.ContainsKey (ItemID), 
            () => true, 
            true, 
            ItemID => GameCore.core.profile.equippedRings.ContainsKey (ItemID),
            true, 
            ring.id);
        }
        
        //Add the pets...
        AddCategoryToPanel("Pets");
        
        //If the player has no pets, add helpful message.
        if (GameCore.core.profile.pets.Count == 0) { AddCategoryToPanel ("Find cases in game to get pets!", true); }
        
        // Pets follow the same code format, "Pet-" + id.
        foreach (var currentPet in GameCore.core.profile.pets)
        {
            //Grab the pet...
            SuperPuckJamData.Pet pet = currentPet.Value;
            
            //Add the pet to the item...
            AddItemToPanel(pet.GetTitle (), pet.GetDescription (), pet.GetCost (), "Pet-" + pet.id, GameCore.core.storeIcons[pet.iconNumber],
            ItemID => GameCore.core.profile.pets.ContainsKey (ItemID), 
            () => true, 
            true, 
            ItemID => GameCore.core.profile.equippedPets.ContainsKey (ItemID),
            true, 
            pet.id);
        }

        //Add Head Equipment
        AddCategoryToPanel("Head");
        // Equipment rows pass itemID 0 and check ownership by code in profile.equipment. They
        // check equipped state with ContainsValue, since equippedEquipment is keyed by slot and
        // holds codes as values.
        AddItemToPanel("Warm Hat", "Keeps you warm while your stick stays cool. Gives a large decrease in the cooldown of all special attacks!", 50000, "Equipment-" + "WarmHat", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "WarmHat"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "WarmHat"), true, 0);
        AddItemToPanel("'80s Headband", "Leftover from your training montage. Lowers the rage requirement of all special attacks!", 25000, "Equipment-" + "Headband", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "Headband"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "Headband"), true, 0);
        AddItemToPanel("Brown Cap", "It's brown. Gives a small increase in gold gained from enemies.", 10000, "Equipment-" + "CapBrown", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapBrown"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapBrown"), true, 0);
        AddItemToPanel("Red/Blue Cap", "It's red and blue. Gives a small increase to the chance of critical attacks.", 10000, "Equipment-" + "CapRedBlue", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapRedBlue"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapRedBlue"), true, 0);
        AddItemToPanel("White/Red Cap", "It's white and red. Gives a small increase to the time you have to keep a combo going.", 10000, "Equipment-" + "CapWhiteRed", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapWhiteRed"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapWhiteRed"), true, 0);
        AddItemToPanel("Blue Cap", "It's blue. Gives a small chance of becoming instantly enraged on hit!", 10000, "Equipment-" + "CapBlue", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapBlue"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapBlue"), true, 0);
        AddItemToPanel("Red Cap", "It's red. Gives a small decrease to rage reduction from hits.", 10000, "Equipment-" + "CapRed", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapRed"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapRed"), true, 0);
        AddItemToPanel("Orange Cap", "It's orange. Gives a small increase to stick recharge speed.", 10000, "Equipment-" + "CapOrange", GameCore.core.storeIcons[39], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "CapOrange"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "CapOrange"), true, 0);
        // Uber rows become available at profile.level 25, the real level, not the perceived one.
        AddItemToPanel("Super Hair", "Uber. You know the kind of hair we mean. Lowers cooldown & rage requirement of special attacks and increases critical attacks!", 75000, "Equipment-" + "HatUber", GameCore.core.storeIcons[50], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "HatUber"), () => GameCore.core.profile.level >= 25, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "HatUber"), true, 0);
        
        //Add Face Equipment
        AddCategoryToPanel("Face");
        AddItemToPanel("Battle Damage", "Bruises shmuses! Gives a small chance of negating a double damage attack! Stacks with 'Tis But A Scratch", 25000, "Equipment-" + "BattleDamage", GameCore.core.storeIcons[38], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "BattleDamage"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "BattleDamage"), true, 0);
        AddItemToPanel("Playoff Beard", "Others probably think you look gross but who cares! Gives an increase of luck for certain random events!", 25000, "Equipment-" + "PlayoffBeard", GameCore.core.storeIcons[38], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PlayoffBeard"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PlayoffBeard"), true, 0);
        AddItemToPanel("Cool Dude Shades", "Enemies might miss attacking you on the grounds that you are just so cool.", 50000, "Equipment-" + "ShadesCool", GameCore.core.storeIcons[38], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "ShadesCool"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "ShadesCool"), true, 0);
        AddItemToPanel("Ruby Specs", "Made of some special technology or something, I dunno. Helps you find an enemies weak spot when you might otherwise have missed it.", 50000, "Equipment-" + "ShadesRuby", GameCore.core.storeIcons[38], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "ShadesRuby"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "ShadesRuby"), true, 0);
        AddItemToPanel("The Golden Mask", "Special attacks leave some rage on the rage meter and being hit reduces the rage meter less!", 50000, "Equipment-" + "GoldenMask", GameCore.core.storeIcons[38], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "GoldenMask"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "GoldenMask"), true, 0);
        AddItemToPanel("Prismatic Guise", "Uber. This mask fills you with way too much power and causes a chance of both enemies and double damage attacks to miss!", 75000, "Equipment-" + "MaskUber", GameCore.core.storeIcons[49], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "MaskUber"), () => GameCore.core.profile.level >= 25, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "MaskUber"), true, 0);
        
        //Add Neck Equipment
        AddCategoryToPanel("Neck");
        AddItemToPanel("Rabbits Foot", "He won't need this anymore. Gives a small increase of luck for certain random events.", 25000, "Equipment-" + "RabbitsFoot", GameCore.core.storeIcons[37], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "RabbitsFoot"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "RabbitsFoot"), true, 0);
        AddItemToPanel("Gilded Horseshoe", "Heavy but lowers the cooldown time of all special attacks!", 50000, "Equipment-" + "Horseshoe", GameCore.core.storeIcons[37], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "Horseshoe"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "Horseshoe"), true, 0);
        AddItemToPanel("Gold Cash Money Chain", "Just because. Gives a boost to gold earned from defeating enemies!", 75000, "Equipment-" + "DollarSign", GameCore.core.storeIcons[37], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "DollarSign"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "DollarSign"), true, 0);
        AddItemToPanel("That Puzzle Box", "Gives a small chance of all kinds of crazy stuff happening!", 100000, "Equipment-" + "PuzzleBox", GameCore.core.storeIcons[37], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PuzzleBox"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PuzzleBox"), true, 0);
        AddItemToPanel("Chick Magnet", "Uber. Rawr! Says something on the back that roughly translates to 'Get Lucky, Make Money.'", 125000, "Equipment-" + "NeckUber", GameCore.core.storeIcons[48], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "NeckUber"), () => GameCore.core.profile.level >= 25, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "NeckUber"), true, 0);
        
        //Add Puck Equipment
        AddCategoryToPanel("Pucks");
        // Puck rows other than PuckUber pass AllowUnequip false.
        AddItemToPanel("Regulation Puck", "Gives no benefit whatsoever.", 0, "Equipment-" + "BasicPuck", GameCore.core.storeIcons[40], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "BasicPuck"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "BasicPuck"), false, 0);
        AddItemToPanel("Dual Hatchet Head of Doom", "Does what axes do best by giving you a small chance of leaving your foes missing something.", 50000, "Equipment-" + "PuckBlade", GameCore.core.storeIcons[40], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PuckBlade"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PuckBlade"), false, 0);
        AddItemToPanel("Cheeseburger Cheeseburger", "Feed your enemies pain while giving a small chance of them feeding you back!", 50000, "Equipment-" + "PuckBurger", GameCore.core.storeIcons[40], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PuckBurger"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PuckBurger"), false, 0);
        AddItemToPanel("Rainbow Disc-o", "Mesmerizing! Puck changes colors while giving you a chance to instantly kill your enemies!", 50000, "Equipment-" + "PuckRainbow", GameCore.core.storeIcons[40], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PuckRainbow"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PuckRainbow"), false, 0);
        AddItemToPanel("1-Ply", "Budget cuts force you to raid the janitor closet for ammo. Some enemies will reveal their own paper thievery in an explosion of bathroom products.", 50000, "Equipment-" + "ToiletPaper", GameCore.core.storeIcons[40], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "ToiletPaper"), () => true, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "ToiletPaper"), false, 0);
        AddItemToPanel("Straight Up Magic Missile", "Uber. 27000 + 1d6 per day. Has a chance to be a piercing shot!", 75000, "Equipment-" + "PuckUber", GameCore.core.storeIcons[51], ItemID => GameCore.core.profile.equipment.ContainsKey ("Equipment-" + "PuckUber"), () =>  GameCore.core.profile.level >= 25, true, ItemID => GameCore.core.profile.equippedEquipment.ContainsValue ("Equipment-" + "PuckUber"), true, 0);
    }

    /// <summary>
    /// Adds the upgrade items to store.
    /// </summary>
    public void AddUpgradeItemsToStore()
    {
        //Build the HTML
        AddItemToPanel("Max Life - Level 1", "Add a light to your life bar and increase maximum life to 4.", 1000, "AddLife1", GameCore.core.storeIcons[0], ItemID => GameCore.core.profile.upgrades.life > 0, () => true);
        // Each level is offered only when life equals the level below it, and shows as bought once
        // life exceeds that. Levels must therefore be taken in order. If a server message sets
        // life to 3, levels 1 to 3 show as bought and level 4 becomes the one on offer.
        AddItemToPanel("Max Life - Level 2", "Increase maximum life to 5!", 2500, "AddLife2", GameCore.core.storeIcons[1], ItemID => GameCore.core.profile.upgrades.life > 1, () => GameCore.core.profile.upgrades.life == 1);
        AddItemToPanel("Max Life - Level 3", "Increase maximum life to 6!", 7500, "AddLife3", GameCore.core.storeIcons[2], ItemID => GameCore.core.profile.upgrades.life > 2, () => GameCore.core.profile.upgrades.life == 2);
        AddItemToPanel("Max Life - Level 4", "Increase maximum life to 7!", 20000, "AddLife4", GameCore.core.storeIcons[3], ItemID => GameCore.core.profile.upgrades.life > 3, () => GameCore.core.profile.upgrades.life == 3);
        AddItemToPanel("Max Life - Level 5", "Add a final light to your life bar for a maximum of 8!", 50000, "AddLife5", GameCore.core.storeIcons[4], ItemID => GameCore.core.profile.upgrades.life > 4, () => GameCore.core.profile.upgrades.life == 4);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("'Tis But A Scratch", "A small chance to brush off any damage dealt as a mear flesh wound.", 75000, "TisScratch", GameCore.core.storeIcons[28], ItemID => GameCore.core.profile.upgrades.autoPrevent == 1, () => true);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Enrage - Level 1", "Accumulate rage 10% faster!", 800, "AddRage1", GameCore.core.storeIcons[32], ItemID => GameCore.core.profile.upgrades.increasedRage > 0, () => true);
        AddItemToPanel("Enrage - Level 2", "Accumulate rage 20% faster!", 2000, "AddRage2", GameCore.core.storeIcons[33], ItemID => GameCore.core.profile.upgrades.increasedRage > 1, () => GameCore.core.profile.upgrades.increasedRage == 1);
        AddItemToPanel("Enrage - Level 3", "Accumulate rage 30% faster!", 8000, "AddRage3", GameCore.core.storeIcons[34], ItemID => GameCore.core.profile.upgrades.increasedRage > 2, () => GameCore.core.profile.upgrades.increasedRage == 2);
        AddItemToPanel("Enrage - Level 4", "Accumulate rage 40% faster!", 20000, "AddRage4", GameCore.core.storeIcons[35], ItemID => GameCore.core.profile.upgrades.increasedRage > 3, () => GameCore.core.profile.upgrades.increasedRage == 3);
        AddItemToPanel("Enrage - Level 5", "Accumulate rage 50% faster!", 40000, "AddRage5", GameCore.core.storeIcons[36], ItemID => GameCore.core.profile.upgrades.increasedRage > 4, () => GameCore.core.profile.upgrades.increasedRage == 4);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("You Wouldn't Like Me", "A small chance to become completely enraged when damaged!", 25000, "Enrage", GameCore.core.storeIcons[36], ItemID => GameCore.core.profile.upgrades.autoEnrage == 1, () => true);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Counter Attack - Level 1", "A moderate chance to automatically counterattack a foe for double damage.", 500, "Counter1", GameCore.core.storeIcons[6], ItemID => GameCore.core.profile.upgrades.autoHit > 0, () => true);
        AddItemToPanel("Counter Attack - Level 2", "Greatly increased chance to automatically counterattack a foe for double damage!", 2500, "Counter2", GameCore.core.storeIcons[7], ItemID => GameCore.core.profile.upgrades.autoHit > 1, () => GameCore.core.profile.upgrades.autoHit == 1);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Preemptive Strike - Level 1", "Small chance to preemptively strike a foe.", 2500, "Preempt1", GameCore.core.storeIcons[5], ItemID => GameCore.core.profile.upgrades.autoPreempt > 0, () => true);
        AddItemToPanel("Preemptive Strike - Level 2", "Increased chance to preemptively strike a foe!", 7500, "Preempt2", GameCore.core.storeIcons[6], ItemID => GameCore.core.profile.upgrades.autoPreempt > 1, () => GameCore.core.profile.upgrades.autoPreempt == 1);
        AddItemToPanel("Preemptive Strike - Level 3", "Greatly increased chance to preemptively strike a foe!", 20000, "Preempt3", GameCore.core.storeIcons[7], ItemID => GameCore.core.profile.upgrades.autoPreempt > 2, () => GameCore.core.profile.upgrades.autoPreempt == 2);
        AddSpaceToPanel (0.4f, 0f);
        // Adrenaline is offered once either Preemptive Strike or Counter Attack has at least one
        // level.
        AddItemToPanel("Reflexive Adrenaline", "Preemptive Strikes deal double damage and counterattacks deal quadruple damage!", 25000, "Adrenaline", GameCore.core.storeIcons[7], ItemID => GameCore.core.profile.upgrades.adrenaline == 1, () => GameCore.core.profile.upgrades.autoPreempt > 0 || GameCore.core.profile.upgrades.autoHit > 0);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Critical Slapshot - Level 1", "Small chance to cause double damage on strong puck shots.", 2000, "Critical1", GameCore.core.storeIcons[15], ItemID => GameCore.core.profile.upgrades.criticalPuck > 0, () => true);
        AddItemToPanel("Critical Slapshot - Level 2", "Increased chance to cause double damage on strong puck shots!", 7500, "Critical2", GameCore.core.storeIcons[16], ItemID => GameCore.core.profile.upgrades.criticalPuck > 1, () => GameCore.core.profile.upgrades.criticalPuck == 1);
        AddItemToPanel("Critical Slapshot - Level 3", "Greatly increased chance to cause double damage on strong puck shots!", 25000, "Critical3", GameCore.core.storeIcons[17], ItemID => GameCore.core.profile.upgrades.criticalPuck > 2, () => GameCore.core.profile.upgrades.criticalPuck == 2);
        AddSpaceToPanel (0.4f, 1f);
        // I Don't Even is offered only after the first Critical Slapshot level.
        AddItemToPanel("I Don't Even", "Critical attacks can happen on any puck shot!", 10000, "AnyCritical", GameCore.core.storeIcons[18], ItemID => GameCore.core.profile.upgrades.anyCritical == 1, () => GameCore.core.profile.upgrades.criticalPuck > 0);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Over 9000", "Charging the puck now takes less time.", 10000, "QuickCharge", GameCore.core.storeIcons[18], ItemID => GameCore.core.profile.upgrades.quickCharge == 1, () => true);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Heavy Stick - Level 1", "A 50% chance to cause double damage when swinging your stick.", 2000, "HeavyStick1", GameCore.core.storeIcons[22], ItemID => GameCore.core.profile.upgrades.criticalAttack > 0, () => true);
        AddItemToPanel("Heavy Stick - Level 2", "Every stick attack now does double damage!", 8500, "HeavyStick2", GameCore.core.storeIcons[23], ItemID => GameCore.core.profile.upgrades.criticalAttack > 1, () => GameCore.core.profile.upgrades.criticalAttack == 1);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Quick Twitch", "Stick meter charges 25% faster and stick attack recovery is quicker!", 25000, "QuickStick", GameCore.core.storeIcons[24], ItemID => GameCore.core.profile.upgrades.quickStick == 1, () => true);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Pet Whisperer - Level 1", "Gives a small increase to pet profession bonus.", 4000, "PetWhisperer1", GameCore.core.storeIcons[43], ItemID => GameCore.core.profile.upgrades.petAbilityBoost > 0, () => true);
        // Pet Whisperer rows use > rather than ==. Level 3 adds 2 in ApplyUpgrade, so buying all
        // three leaves petAbilityBoost at 4 and every row still reads as bought.
        AddItemToPanel("Pet Whisperer - Level 2", "Gives a moderate increase to pet profession bonus.", 12500, "PetWhisperer2", GameCore.core.storeIcons[44], ItemID => GameCore.core.profile.upgrades.petAbilityBoost > 1, () => GameCore.core.profile.upgrades.petAbilityBoost > 0);
        AddItemToPanel("Pet Whisperer - Level 3", "Gives a huge increase to pet profession bonus!", 40000, "PetWhisperer3", GameCore.core.storeIcons[45], ItemID => GameCore.core.profile.upgrades.petAbilityBoost > 2, () => GameCore.core.profile.upgrades.petAbilityBoost > 1);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("In Case Of Emergency", "Gives a bonus to finding cases in game!", 25000, "CaseBoost", GameCore.core.storeIcons[46], ItemID => GameCore.core.profile.upgrades.caseBoost == 1, () => true);
        // A space of 0 rows with indent 0 only restarts the indent chain, so Metal Detector sits
        // flush under In Case Of Emergency.
        AddSpaceToPanel (0f, 0f);
        AddItemToPanel("Metal Detector", "Gives a bonus to finding rings & pets in cases!", 75000, "RingBoost", GameCore.core.storeIcons[47], ItemID => GameCore.core.profile.upgrades.ringBoost == 1, () => true);
        AddSpaceToPanel (0.4f, 0f);
        AddItemToPanel("Mentor Attention", "Gives a 25% bonus to experience gained!", 30000, "ExperienceBoost", GameCore.core.storeIcons[71], ItemID => GameCore.core.profile.upgrades.experienceBoost == 1, () => true);
		AddSpaceToPanel (0.4f, 0f);
		AddItemToPanel("Guaranteed Delivery", "Automatically uses an item in your item slot if that item would have saved you from death.", 50000, "GuaranteedDelivery", GameCore.core.storeIcons[57], ItemID => GameCore.core.profile.upgrades.delivery == 1, () => true);
    }

    /// <summary>
    /// Raises the add item to SPJ HTML panel event.
    /// </summary>
    /// <param name="Title">Title.</param>
    /// <param name="Description">Description.</param>
    /// <param name="Cost">Cost.</param>
    /// <param name="Code">Code.</param>
    /// <param name="Icon">Icon.</param>
    /// <param name="IsEquipment">If set to <c>true</c> is equipment.</param>
    /// <param name="IsPurchased">If set to <c>true</c> is purchased.</param>
    /// <param name="IsEquipped">If set to <c>true</c> is equipped.</param>
    /// <param name="AllowUnequip">If set to <c>true</c> allow unequip.</param>
	/// <param name="IsAvailable">If set to <c>true</c> is available.</param>
    /// <param name="ItemID">Item I.</param>
	public StoreItem AddItemToPanel(string Title, string Description, float Cost, string Code, Sprite Icon, Func<int, bool> IsPurchased, Func<bool> IsAvailable, bool IsEquipment, Func<int, bool> IsEquipped, bool AllowUnequip, int ItemID = 0)
    {
        //Either Equipment or a leveling item does not need any indent...
        if (IsEquipment || Code.StartsWith ("Level-")) { requiredIndent = 0; }
    
        //Setup relevant values...
        StoreItem row;
        GameObject temp;
        // Layout is counted in rows: itemPosition is multiplied by 63 pixels per row. Example:
        // with itemPosition at 4 before this row and a prefab topSpace of 0, the row's top inset
        // is 4 * 63 + 3 = 255. The panel grows to 63 * (4 + 1) + 20 = 335 so the new row fits.
        float eachHeight = 63f;
        
        //Instantiate the row.
        temp = Instantiate(itemPrefab);
        row = temp.GetComponent <StoreItem>();
        
        //Update the row
        itemPosition += row.topSpace;
        
        //Set the values...
        row.title = Title;
        row.description = Description;
        // The discount is applied once here, when the row is built, and stored on the row.
        row.cost = Cost * masterStoreDiscount;
        row.code = Code;
        row.isPurchased = IsPurchased;
        row.isAvailable = IsAvailable;
        row.isEquipment = IsEquipment;
        row.isEquipped = IsEquipped;
        row.itemID = ItemID;
        row.allowUnequip = AllowUnequip;
        row.itemImage.sprite = Icon;

        // How much we stick the top of the items down to position properly.
        itemPanel.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, eachHeight * (itemPosition + 1) + 20);
        
        // Store Rect Transform for further editing.
        RectTransform rowRect = row.GetComponent<RectTransform>();
        
        // Make row a child of the itemPanel
        row.transform.SetParent(itemPanel.transform);
        rowRect.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        
        // Size of the element
        // The 5 is the space above.
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, itemPosition * eachHeight + 3, row.initialRectHeight);
        // Each indent step shifts the row 12 pixels right and makes it 12 pixels narrower. At
        // indent 2 the left inset is 5 + 24 = 29 and the width is the panel's width minus 24.
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 5 + requiredIndent * 12, itemPanel.rect.width - requiredIndent * 12);
        
        //Increment position for next trip...
        itemPosition += row.height;
        // The row after this one indents one step further unless AddSpaceToPanel, a category, an
        // equipment row or a Level- row resets it first.
        requiredIndent ++;
		
		//Add this to the stack.
		storeItems.Add (row);
	    
	    //Return what we made...
        return row;
    }
	
	/// <summary>
	/// Adds the space to panel.
	/// </summary>
	/// <param name="Amount">Amount.</param>
	/// <param name="Indent">Indent.</param>
	public void AddSpaceToPanel(float Amount, float Indent = 0f)
	{
		//For the weird mode stuff.
		itemPosition += Amount;
		// Indent is set, not added, which lets a space restart or hold the chain at a chosen
		// depth.
		requiredIndent = Indent;
	}

    /// <summary>
    /// Raises the add item to SPJ HTML panel event.
    /// </summary>
    /// <param name="Title">Title.</param>
    /// <param name="Description">Description.</param>
    /// <param name="Cost">Cost.</param>
    /// <param name="Code">Code.</param>
    /// <param name="Icon">Icon.</param>
    /// <param name="IsPurchased">If set to <c>true</c> is purchased.</param>
	/// <param name="IsAvailable">If set to <c>true</c> is available.</param>
    public StoreItem AddItemToPanel(string Title, string Description, float Cost, string Code, Sprite Icon, Func<int, bool> IsPurchased, Func<bool> IsAvailable)
    {
        //Call over...
        return AddItemToPanel (Title, Description, Cost, Code, Icon, IsPurchased, IsAvailable, false, null, false);
    }

    /// <summary>
    /// Raises the add category to SPJ HTML panel event.
    /// </summary>
    /// <param name="Title">Title.</param>
    public StoreItem AddCategoryToPanel(string Title, bool Subtext = false)
    {
        //Setup relevant values...
        StoreItem row;
        // Categories use the same 63-pixel rows but never indent. The AddSpaceToPanel(0, 0) call
        // below resets the chain so the rows after a category start flush.
        GameObject temp;
        float eachHeight = 63f;
        
        //For spacing (un-elegant code)
        AddSpaceToPanel (0, 0);

        //Instantiate the row.
        if (Subtext) { temp = Instantiate(subtextPrefab); }
        else { temp = Instantiate(categoryPrefab); }
        row = temp.GetComponent <StoreItem>();
        
        //Update the row
        itemPosition += row.topSpace;
        
        //Set the values...
        row.title = Title;
        
        // How much we stick the top of the items down to position properly.
        itemPanel.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, eachHeight * (itemPosition + 1) + 20);
        
        // Store Rect Transform for further editing.
        RectTransform rowRect = row.GetComponent<RectTransform>();
        
        // Make row a child of the itemPanel
        row.transform.SetParent(itemPanel.transform);
        rowRect.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        
        // Size of the element
        // The 5 is the space above.
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, itemPosition * eachHeight + 3, row.initialRectHeight);
        // Category rows always take the full panel width from a 5-pixel left inset.
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 5, itemPanel.rect.width);
        
        //Increment position for next trip...
        itemPosition += row.height;
		
		//Add this to the stack.
		storeItems.Add (row);
	    
	    //Return what we made...
        return row;
    }

    /// <summary>
    /// Adjusts the items.
    /// </summary>
    /// <returns>The items.</returns>
    /// <param name="caller">Caller.</param>
    public void AdjustItems(StoreItem caller)
    {
        //Setup my index and height adjustment
        bool matchFound = false;
        // Only one row stays expanded. Expanding a row collapses any other expanded row through
        // ToggleExpansion. Rows after the caller move down by the caller's growth, rows after the
        // other expanded row move up by its growth, and rows after both move by the difference.
        // Heights are pixel differences divided by 60, so a 120-pixel growth moves rows 2 units.
        float operatingHeight = 0;
        float adjustingHeight = 0;
        bool adjustingFound = false;
        // Collapsing is detected from the caller's state after its toggle, so a collapsing caller
        // has isExpanded false here.
        bool collapsing = !caller.isExpanded;
        
        //Loop over and adjust the list.
        float panelHeight = 0f;
        foreach (StoreItem item in storeItems)
        {
            //If a match has been found and the next panel hasn't shifted down...
            if (matchFound && !adjustingFound && !collapsing) { item.rect.transform.Translate(0, -operatingHeight, 0); }
            
            //Next, if anything below shifts up...
            else if (!matchFound && adjustingFound && !collapsing) { item.rect.transform.Translate(0, adjustingHeight, 0); }
            
            //And last in the loop, shift both...
            else if (matchFound && adjustingFound && !collapsing) { item.rect.transform.Translate(0, adjustingHeight - operatingHeight, 0); }
            
            //If something is collapsing, just move it back up...
            else if (matchFound && adjustingFound) { if (collapsing) { item.rect.transform.Translate(0, operatingHeight, 0); } }
            
            //Set the callerRecord and adjust to add...
            if (item == caller) { 
                // Rows are moved before this flag is set for the same row, so the caller itself
                // never moves; only the rows after it do.
                matchFound = true;
                
                //If we're collapsing, we need to find the next record for moving...
                if (collapsing) { adjustingFound = true; }
                
                //Set the operatingHeight...
                operatingHeight = (item.expandedHeight - item.collapsedHeight) / 60f;
            }
            else if (item.isExpanded) { 
                // This branch runs only for rows other than the caller that are still expanded.
                adjustingFound = true;
                
                //Record the adjustingHeight...
                adjustingHeight = (item.expandedHeight - item.collapsedHeight) / 60f;
                
                //Call the buy button and change it so this bitch collapses...
                item.ToggleExpansion ();
            }
            
            //Check if you're done...
            panelHeight = item.rect.localPosition.y - item.rect.sizeDelta.y - 20;
        }
        
        //Update the panel...
        itemPanel.sizeDelta = new Vector2(itemPanel.sizeDelta.x, -panelHeight);
    }

    /// <summary>
    /// Tries the initialize cash store.
    /// </summary>
    public void TryInitializeCashStore()
    {
        //If the iAP is still initializing, instantly check here...
        if (!GameCore.core.InitializeCashStore ()) { socialAuthenticateButton.gameObject.SetActive (true); } 
        else { socialAuthenticateButton.gameObject.SetActive (false); }
	}
	
	/// <summary>
	/// Tries the initialize cash store again.
	/// </summary>
	/// <returns>The initialize cash store again.</returns>
	public IEnumerator TryInitializeCashStoreAgain()
	{
		//Check this about ten times.
		int x = 0;
		// Up to ten attempts, waiting .33 s before each, about 3.3 s in all while the button stays
		// visible. An attempt only waits while socialAuthenticateButton is active, which on the
		// coin shop marks the store as not yet ready. Once TryInitializeCashStore hides it, the
		// remaining iterations finish in the same frame.
		while (x < 10)
		{
			//Check this every about third of a second for three seconds.
			if (socialAuthenticateButton.gameObject.activeInHierarchy) 
			{
				//Wait it out.
				yield return new WaitForSeconds (.33f);
				
				//And re-attempt.
				TryInitializeCashStore ();
			}
			
			//Update...
			x++;
		}
	}

    /// <summary>
    /// Purchases the very small coins.
    /// </summary>
    public void PurchaseVerySmallCoins()
    {
        GameCore.core.cashStore.Purchase ("coin_pack_very_small_1_0");
    }

    /// <summary>
    /// Purchases the small coins.
    /// </summary>
    public void PurchaseSmallCoins()
    {
        GameCore.core.cashStore.Purchase ("coin_pack_small_1_0");
    }

    /// <summary>
    /// Purchases the medium coins.
    /// </summary>
    public void PurchaseMediumCoins()
    {
        GameCore.core.cashStore.Purchase ("coin_pack_medium_1_0");
    }

    /// <summary>
    /// Purchases the large coins.
    /// </summary>
    public void PurchaseLargeCoins()
    {
        GameCore.core.cashStore.Purchase ("coin_pack_large_1_0");
    }

    /// <summary>
    /// Purchases the very large coins.
    /// </summary>
    public void PurchaseVeryLargeCoins()
    {
        GameCore.core.cashStore.Purchase ("coin_pack_very_large_1_0");
    }
	
	/// <summary>
	/// Purchases the donate.
	/// </summary>
	public void PurchaseDonate()
	{
		GameCore.core.cashStore.Purchase ("donate_1_0");
	}

    /// <summary>
    /// Processes the game over statistics.
    /// </summary>
    public void ProcessGameOverStatistics()
    {
        //Totals
        SetTotalStatistics(GameCore.core.profile.statisticsTotals);
        // The finished game in GameCore.core.statistics is added twice: once to the all-modes
        // totals and once to the totals of the mode just played. statsTotals and statsBest are
        // indexed by (int)lastGameType, so every GameType that can end a game needs an entry in
        // both arrays.
        SetTotalStatistics(GameCore.core.profile.statsTotals[ (int) GameCore.core.lastGameType]);

        //Animate Score
        AnimateGameOverStatistics();

        //Add Animatable Items to Screen.
        AddStatisticsItemsToScreen(GameCore.core.statistics, true, false, false);

        //Process Bests.
        SetBestStatistics(GameCore.core.profile.statisticsBest);
        // Bests are raised only after AnimateGameOverStatistics and AddStatisticsItemsToScreen
        // have compared this game against them. StartCoroutine runs each Animate coroutine up to
        // its first yield straight away, so their best flags and the rows' new-high marks read the
        // old records. If this pair moved above those calls, every comparison would come out
        // false, because a best is then never lower than the game's own value.
        SetBestStatistics(GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType]);
		
		//Process the mode here...
		if (GameCore.core.lastGameType == GameType.Classic)
		{
			//Do the scores and distances...
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.Score, GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalScore);
			// Distance is sent multiplied by 10, so a best of 123.4 is submitted as 1234; the
			// totals below are scaled the same way.
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.Distance, GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalDistance * 10);

			GameCore.core.UpdateLeaderboard (SocialLeaderboard.ScoreTotal, GameCore.core.profile.statsTotals[(int)GameCore.core.lastGameType].totalScore);
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.DistanceTotal, GameCore.core.profile.statsTotals[(int)GameCore.core.lastGameType].totalDistance * 10);
			
			//Check for Newbie...
			GameCore.core.CompleteAchievement (SocialAchievement.Newbie);
			
			//Process Goal and Equipment Achievements
			GameCore.core.ProcessGoalAchievements ();
			// Achievements are processed only for Classic games; Casual games update their own
			// leaderboards and nothing else.
			GameCore.core.ProcessEquipmentAchievements ();
			GameCore.core.ProcessComboAchievements ();
		}
		
		//Process the mode here...
		if (GameCore.core.lastGameType == GameType.Casual)
		{
			//Do the scores and distances...
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.ScoreCasual, GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalScore);
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.DistanceCasual, GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalDistance * 10);
			
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.ScoreTotalCasual, GameCore.core.profile.statsTotals[(int)GameCore.core.lastGameType].totalScore);
			GameCore.core.UpdateLeaderboard (SocialLeaderboard.DistanceTotalCasual, GameCore.core.profile.statsTotals[(int)GameCore.core.lastGameType].totalDistance * 10);
		}

        //Save the profile...
        ProfileLoader.Save(GameCore.core.profile);
    }

    /// <summary>
    /// Sets the best statistics.
    /// </summary>
    /// <param name="s">The s value.</param>
    private void SetBestStatistics(SuperPuckJamData.Statistics s)
    {
        // Each field keeps the larger of the stored best and this game's value, so bests never go
        // down.
        if (s.bottlesKilled < GameCore.core.statistics.bottlesKilled) { s.bottlesKilled = GameCore.core.statistics.bottlesKilled; }
        if (s.bottlesMissed < GameCore.core.statistics.bottlesMissed) { s.bottlesMissed = GameCore.core.statistics.bottlesMissed; }
        if (s.cratesKilled < GameCore.core.statistics.cratesKilled) { s.cratesKilled = GameCore.core.statistics.cratesKilled; }
        if (s.cratesMissed < GameCore.core.statistics.cratesMissed) { s.cratesMissed = GameCore.core.statistics.cratesMissed; }
        if (s.damageDealt < GameCore.core.statistics.damageDealt) { s.damageDealt = GameCore.core.statistics.damageDealt; }
        if (s.enemiesHit < GameCore.core.statistics.enemiesHit) { s.enemiesHit = GameCore.core.statistics.enemiesHit; }
        if (s.enemiesKilled < GameCore.core.statistics.enemiesKilled) { s.enemiesKilled = GameCore.core.statistics.enemiesKilled; }
        if (s.goldCollected < GameCore.core.statistics.goldCollected) { s.goldCollected = GameCore.core.statistics.goldCollected; }
        if (s.hitByBottles < GameCore.core.statistics.hitByBottles) { s.hitByBottles = GameCore.core.statistics.hitByBottles; }
        if (s.hitByEnemies < GameCore.core.statistics.hitByEnemies) { s.hitByEnemies = GameCore.core.statistics.hitByEnemies; }
        if (s.maximumCombo < GameCore.core.statistics.maximumCombo) { s.maximumCombo = GameCore.core.statistics.maximumCombo; }
        if (s.pucksThrown < GameCore.core.statistics.pucksThrown) { s.pucksThrown = GameCore.core.statistics.pucksThrown; }
        if (s.totalDistance < GameCore.core.statistics.totalDistance) { s.totalDistance = GameCore.core.statistics.totalDistance; }
        if (s.totalScore < GameCore.core.statistics.totalScore) { s.totalScore = GameCore.core.statistics.totalScore; }
        if (s.enemiesMissed < GameCore.core.statistics.enemiesMissed) { s.enemiesMissed = GameCore.core.statistics.enemiesMissed; }
        if (s.faceShots < GameCore.core.statistics.faceShots) { s.faceShots = GameCore.core.statistics.faceShots; }
        if (s.groinShots < GameCore.core.statistics.groinShots) { s.groinShots = GameCore.core.statistics.groinShots; }
        if (s.pucksDeflected < GameCore.core.statistics.pucksDeflected) { s.pucksDeflected = GameCore.core.statistics.pucksDeflected; }
        if (s.stickSwung < GameCore.core.statistics.stickSwung) { s.stickSwung = GameCore.core.statistics.stickSwung; }
        if (s.stickHits < GameCore.core.statistics.stickHits) { s.stickHits = GameCore.core.statistics.stickHits; }
        if (s.kegsKilled < GameCore.core.statistics.kegsKilled) { s.kegsKilled = GameCore.core.statistics.kegsKilled; }
        if (s.hitByKegs < GameCore.core.statistics.hitByKegs) { s.hitByKegs = GameCore.core.statistics.hitByKegs; }
        if (s.itemsCollected < GameCore.core.statistics.itemsCollected) { s.itemsCollected = GameCore.core.statistics.itemsCollected; }
        if (s.criticalPuckHits < GameCore.core.statistics.criticalPuckHits) { s.criticalPuckHits = GameCore.core.statistics.criticalPuckHits; }
        if (s.criticalStickHits < GameCore.core.statistics.criticalStickHits) { s.criticalStickHits = GameCore.core.statistics.criticalStickHits; }
        if (s.preemptiveStrikes < GameCore.core.statistics.preemptiveStrikes) { s.preemptiveStrikes = GameCore.core.statistics.preemptiveStrikes; }
        if (s.counterAttacks < GameCore.core.statistics.counterAttacks) { s.counterAttacks = GameCore.core.statistics.counterAttacks; }
        if (s.timesEnraged < GameCore.core.statistics.timesEnraged) { s.timesEnraged = GameCore.core.statistics.timesEnraged; }
        if (s.damageNeglected < GameCore.core.statistics.damageNeglected) { s.damageNeglected = GameCore.core.statistics.damageNeglected; }
        if (s.specialPuckStorm < GameCore.core.statistics.specialPuckStorm) { s.specialPuckStorm = GameCore.core.statistics.specialPuckStorm; }
        if (s.specialHowitzer < GameCore.core.statistics.specialHowitzer) { s.specialHowitzer = GameCore.core.statistics.specialHowitzer; }
        if (s.specialEnforcer < GameCore.core.statistics.specialEnforcer) { s.specialEnforcer = GameCore.core.statistics.specialEnforcer; }
        if (s.specialCheck < GameCore.core.statistics.specialCheck) { s.specialCheck = GameCore.core.statistics.specialCheck; }
        if (s.hitByTires < GameCore.core.statistics.hitByTires) { s.hitByTires = GameCore.core.statistics.hitByTires; }
        if (s.hitByGlass < GameCore.core.statistics.hitByGlass) { s.hitByGlass = GameCore.core.statistics.hitByGlass; }
        if (s.hitByTShirts < GameCore.core.statistics.hitByTShirts) { s.hitByTShirts = GameCore.core.statistics.hitByTShirts; }
        if (s.goaliesKilled < GameCore.core.statistics.goaliesKilled) { s.goaliesKilled = GameCore.core.statistics.goaliesKilled; }
        if (s.jambonisKilled < GameCore.core.statistics.jambonisKilled) { s.jambonisKilled = GameCore.core.statistics.jambonisKilled; }
        if (s.lightsDestroyed < GameCore.core.statistics.lightsDestroyed) { s.lightsDestroyed = GameCore.core.statistics.lightsDestroyed; }
        if (s.blimpBossesKilled < GameCore.core.statistics.blimpBossesKilled) { s.blimpBossesKilled = GameCore.core.statistics.blimpBossesKilled; }
        if (s.rainbowKills < GameCore.core.statistics.rainbowKills) { s.rainbowKills = GameCore.core.statistics.rainbowKills; }
        if (s.enemiesDecapitated < GameCore.core.statistics.enemiesDecapitated) { s.enemiesDecapitated = GameCore.core.statistics.enemiesDecapitated; }
        if (s.rageGained < GameCore.core.statistics.rageGained) { s.rageGained = GameCore.core.statistics.rageGained; }
        if (s.rageWasted < GameCore.core.statistics.rageWasted) { s.rageWasted = GameCore.core.statistics.rageWasted; }
        if (s.rageLost < GameCore.core.statistics.rageLost) { s.rageLost = GameCore.core.statistics.rageLost; }
        if (s.rageSpent < GameCore.core.statistics.rageSpent) { s.rageSpent = GameCore.core.statistics.rageSpent; }
        if (s.chargedShots < GameCore.core.statistics.chargedShots) { s.chargedShots = GameCore.core.statistics.chargedShots; }
        if (s.toiletPaperExplosion < GameCore.core.statistics.toiletPaperExplosion) { s.toiletPaperExplosion = GameCore.core.statistics.toiletPaperExplosion; }
        if (s.gameTime < GameCore.core.statistics.gameTime) { s.gameTime = GameCore.core.statistics.gameTime; }
        if (s.equipmentFound < GameCore.core.statistics.equipmentFound) { s.equipmentFound = GameCore.core.statistics.equipmentFound; }
        if (s.petsFound < GameCore.core.statistics.petsFound) { s.petsFound = GameCore.core.statistics.petsFound; }
        if (s.casesCollected < GameCore.core.statistics.casesCollected) { s.casesCollected = GameCore.core.statistics.casesCollected; }
        if (s.blimpsDestroyed < GameCore.core.statistics.blimpsDestroyed) { s.blimpsDestroyed = GameCore.core.statistics.blimpsDestroyed; }
        if (s.superEnemiesKilled < GameCore.core.statistics.superEnemiesKilled) { s.superEnemiesKilled = GameCore.core.statistics.superEnemiesKilled; }
        if (s.ringLevelFound < GameCore.core.statistics.ringLevelFound) { s.ringLevelFound = GameCore.core.statistics.ringLevelFound; }
        if (s.petLevelFound < GameCore.core.statistics.petLevelFound) { s.petLevelFound = GameCore.core.statistics.petLevelFound; }
        if (s.poisonCollected < GameCore.core.statistics.poisonCollected) { s.poisonCollected = GameCore.core.statistics.poisonCollected; }
    }

    /// <summary>
    /// Sets the total statistics.
    /// </summary>
    /// <param name="s">The s value.</param>
    private void SetTotalStatistics(SuperPuckJamData.Statistics s)
    {
        // Every field is summed, maximumCombo included. This is why the totals views hide Maximum
        // Combo and the maximum level rows.
        s.gamesPlayed += GameCore.core.statistics.gamesPlayed;
        s.bottlesKilled += GameCore.core.statistics.bottlesKilled;
        s.bottlesMissed += GameCore.core.statistics.bottlesMissed;
        s.cratesKilled += GameCore.core.statistics.cratesKilled;
        s.cratesMissed += GameCore.core.statistics.cratesMissed;
        s.damageDealt += GameCore.core.statistics.damageDealt;
        s.enemiesHit += GameCore.core.statistics.enemiesHit;
        s.enemiesKilled += GameCore.core.statistics.enemiesKilled;
        s.goldCollected += GameCore.core.statistics.goldCollected;
        s.hitByBottles += GameCore.core.statistics.hitByBottles;
        s.hitByEnemies += GameCore.core.statistics.hitByEnemies;
        s.maximumCombo += GameCore.core.statistics.maximumCombo;
        s.pucksThrown += GameCore.core.statistics.pucksThrown;
        s.totalDistance += GameCore.core.statistics.totalDistance;
        s.totalScore += GameCore.core.statistics.totalScore;
        s.enemiesMissed += GameCore.core.statistics.enemiesMissed;
        s.faceShots += GameCore.core.statistics.faceShots;
        s.groinShots += GameCore.core.statistics.groinShots;
        s.pucksDeflected += GameCore.core.statistics.pucksDeflected;
        s.stickSwung += GameCore.core.statistics.stickSwung;
        s.stickHits += GameCore.core.statistics.stickHits;
        s.kegsKilled += GameCore.core.statistics.kegsKilled;
        s.hitByKegs += GameCore.core.statistics.hitByKegs;
        s.itemsCollected += GameCore.core.statistics.itemsCollected;
        s.criticalPuckHits += GameCore.core.statistics.criticalPuckHits;
        s.criticalStickHits += GameCore.core.statistics.criticalStickHits;
        s.preemptiveStrikes += GameCore.core.statistics.preemptiveStrikes;
        s.counterAttacks += GameCore.core.statistics.counterAttacks;
        s.timesEnraged += GameCore.core.statistics.timesEnraged;
        s.damageNeglected += GameCore.core.statistics.damageNeglected;
        s.specialPuckStorm += GameCore.core.statistics.specialPuckStorm;
        s.specialHowitzer += GameCore.core.statistics.specialHowitzer;
        s.specialEnforcer += GameCore.core.statistics.specialEnforcer;
        s.specialCheck += GameCore.core.statistics.specialCheck;
        s.hitByTires += GameCore.core.statistics.hitByTires;
        s.hitByGlass += GameCore.core.statistics.hitByGlass;
        s.hitByTShirts += GameCore.core.statistics.hitByTShirts;
        s.goaliesKilled += GameCore.core.statistics.goaliesKilled;
        s.jambonisKilled += GameCore.core.statistics.jambonisKilled;
        s.blimpBossesKilled += GameCore.core.statistics.blimpBossesKilled;
        s.lightsDestroyed += GameCore.core.statistics.lightsDestroyed;
        s.rainbowKills += GameCore.core.statistics.rainbowKills;
        s.enemiesDecapitated += GameCore.core.statistics.enemiesDecapitated;
        s.rageGained += GameCore.core.statistics.rageGained;
        s.rageWasted += GameCore.core.statistics.rageWasted;
        s.rageLost += GameCore.core.statistics.rageLost;
        s.rageSpent += GameCore.core.statistics.rageSpent;
        s.chargedShots += GameCore.core.statistics.chargedShots;
        s.toiletPaperExplosion += GameCore.core.statistics.toiletPaperExplosion;
        s.equipmentFound += GameCore.core.statistics.equipmentFound;
        s.petsFound += GameCore.core.statistics.petsFound;
        s.casesCollected += GameCore.core.statistics.casesCollected;
        s.blimpsDestroyed += GameCore.core.statistics.blimpsDestroyed;
        s.superEnemiesKilled += GameCore.core.statistics.superEnemiesKilled;
        s.poisonCollected += GameCore.core.statistics.poisonCollected;
		s.gameTime += GameCore.core.statistics.gameTime;
    }

    /// <summary>
    /// Animates the game over statistics.
    /// </summary>
    private void AnimateGameOverStatistics()
    {
		// The three counters run side by side. Each plays its own stab when done and sets its own
		// best label.
		StartCoroutine (AnimateScore ());
		StartCoroutine (AnimateDistance ());
		StartCoroutine (AnimateGold ());
    }

    /// <summary>
    /// Animates the score.
    /// </summary>
    /// <returns>The score.</returns>
    private IEnumerator AnimateScore()
    {
		//Setup a delay
		WaitForSeconds timer = new WaitForSeconds(.03f);
		
		//Check if this was best.
		bool best = GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalScore < GameCore.core.statistics.totalScore;
		
		//Get the original color.
		Color original = statScore.color;
		
		//Lastly, increase the numbers on screen...
		int delta = 1970 + Mathf.RoundToInt (GameCore.core.statistics.totalScore / 500);
		// The step grows with the score so long scores still count up quickly. A score of 100000
		// steps by 1970 + 200 = 2170, about 47 steps of .03 s, roughly 1.4 s. A score of 0 shows a
		// single 0.
		for (int x = 0; x <= GameCore.core.statistics.totalScore; x += delta)
		{
			//Update the text item...
			statScore.text = x.ToString();
			
			//Dummy.
			yield return timer;
		}
		
		//Flip the color and scale it up.
		GameCore.core.PlaySound ("OrchestraStab2");
		// The score, distance and gold texts each need an Animator with a UI-ScaleUp state; the
		// color then fades from white back over about 51 frames.
		statScore.GetComponent<Animator>().Play("UI-ScaleUp");

        //Set the final score!
        statScore.text = GameCore.core.statistics.totalScore.ToString();
		
		//Flash it if was new...
		if (best) { bestLabels [0].enabled = true; }
		
		//Reset it...
		for (float x = 0f; x <= 1f; x += .02f)
		{
			//Update the text color.
			statScore.color = Color.Lerp (Color.white, original, x);
			
			//Dummy.
			yield return 0;
		}
		
		//Update the text item...
		statScore.color = original;
    }
	
	/// <summary>
	/// Animates the distance.
	/// </summary>
	/// <returns>The distance.</returns>
    private IEnumerator AnimateDistance()
    {
		//Setup a delay
		WaitForSeconds timer = new WaitForSeconds(.03f);
		
		//Check if this was best.
		bool best = GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].totalDistance < GameCore.core.statistics.totalDistance;
		
		//Get the original color.
		Color original = statDistance.color;
		
		//Lastly, increase the numbers on screen...
		for (int x = 0; x <= GameCore.core.statistics.totalDistance; x += 85)
		{
			//Update the text item...
			statDistance.text = x.ToString();
			
			//Dummy.
			yield return timer;
		}
		
		//Flip the color and scale it up.
		GameCore.core.PlaySound ("OrchestraStab2");
		// Distance counts in fixed whole steps of 85, so 1000 takes 12 steps, about 0.36 s. The
		// final value is then shown with one decimal.
		statDistance.GetComponent<Animator>().Play("UI-ScaleUp");

        //Set the final score!
        statDistance.text = GameCore.core.statistics.totalDistance.ToString("#0.0");
		
		//Flash it if was new...
		if (best) { bestLabels [2].enabled = true; }
		
		//Reset it...
		for (float x = 0f; x <= 1f; x += .02f)
		{
			//Update the text color.
			statDistance.color = Color.Lerp (Color.white, original, x);
			
			//Dummy.
			yield return 0;
		}
		
		//Update the text item...
		statDistance.color = original;
    }
	
	/// <summary>
	/// Animates the gold.
	/// </summary>
	/// <returns>The gold.</returns>
    private IEnumerator AnimateGold()
    {
		//Setup a delay
		WaitForSeconds timer = new WaitForSeconds(.03f);
		
		//Check if this was best.
		bool best = GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType].goldCollected < GameCore.core.statistics.goldCollected;
		
		//Get the original color.
		Color original = statCoin.color;
		
		//Lastly, increase the numbers on screen...
		int beepCount = 0; int delta = 10 + Mathf.RoundToInt (GameCore.core.statistics.goldCollected / 110);
		// Gold steps by 10 + gold / 110, rounded. 1100 gold steps by 20 and takes 56 steps, about
		// 1.7 s.
		for (int x = 0; x <= GameCore.core.statistics.goldCollected; x += delta)
		{
			//Add...
			beepCount++;
			// One beep every fourth step, 14 beeps for the 56 steps above.
			if (beepCount == 4) { beepCount = 0; GameCore.core.PlaySound ("Beep"); }
			
			//Update the text item...
			statCoin.text = x.ToString();
			
			//Dummy.
			yield return timer;
		}
		
		//Flip the color and scale it up.
		GameCore.core.PlaySound ("OrchestraStab2");
		statCoin.GetComponent<Animator>().Play("UI-ScaleUp");
		// A rise time of 0 makes FlashBackground start at full white at 30% alpha and only fade
		// out.
		FlashBackground(0, .15f, Color.white, .3f);
		
		//Update the text item...
		statCoin.text = GameCore.core.statistics.goldCollected.ToString();
		
		//Flash it if was new...
		if (best) { bestLabels [1].enabled = true; }
		
		//Reset it...
		for (float x = 0f; x <= 1f; x += .02f)
		{
			//Update the text color.
			statCoin.color = Color.Lerp (Color.white, original, x);
			
			//Dummy.
			yield return 0;
		}
		
		statCoin.color = original;
    }

    /// <summary>
    /// Raises the statistics button event.
    /// </summary>
    public void LoadStatistics()
    {
        // Each call shows the view named in the current label and advances the mode. The order is:
        // Classic bests, Classic totals, Casual bests, Casual totals, all bests, all totals, then
        // back to Classic bests. Index 0 of statsBest and statsTotals is shown as Classic and
        // index 1 as Casual. On this screen statScore is the heading and statCoin the switch
        // button's text.
        if (statisticsMode == 0) {
            AddStatisticsItemsToScreen(GameCore.core.profile.statsBest[(int)GameType.Classic], false, false, false);
            statScore.text = "Bests (Classic)";
            statCoin.text = "Switch to Totals (Classic)";
            statisticsMode = 1;
			
			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Bests-Classic"); }
        }
        else if (statisticsMode == 1) {
            AddStatisticsItemsToScreen(GameCore.core.profile.statsTotals[(int)GameType.Classic], false, true, false);
            statScore.text = "Totals (Classic)";
            statCoin.text =  "Switch to Bests (Casual)";
			
			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Totals-Classic"); }
			statisticsMode = 2;
        }
        else if (statisticsMode == 2) {
            AddStatisticsItemsToScreen(GameCore.core.profile.statsBest[(int)GameType.Casual], false, false, false);
            statScore.text = "Bests (Casual)";
            statCoin.text =  "Switch to Totals (Casual)";
            statisticsMode = 3;
			
			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Bests-Casual"); }
        }
		else if (statisticsMode == 3) {
			AddStatisticsItemsToScreen(GameCore.core.profile.statsTotals[(int)GameType.Casual], false, true, false);
			statScore.text = "Totals (Casual)";
			statCoin.text = "Switch to Bests (All)";

			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Totals-Casual"); }
			statisticsMode = 4;
		}
        else if (statisticsMode == 4) {
            AddStatisticsItemsToScreen(GameCore.core.profile.statisticsBest, false, false, true);
            statScore.text = "Bests (All)";
            statCoin.text = "Switch to Totals (All)";
            statisticsMode = 5;
			
			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Bests"); }
        }
        else if (statisticsMode == 5) {
            AddStatisticsItemsToScreen(GameCore.core.profile.statisticsTotals, false, true, true);
            statScore.text = "Totals (All)";
            statCoin.text = "Switch to Bests (Classic)";
			
			//ANALYTICS
			if (googleAnalytics != null) { googleAnalytics.LogScreen ("Statistics-Totals"); }
			statisticsMode = 0;
        }
    }

    /// <summary>
    /// Adds the statistics items to screen.
    /// </summary>
    /// <param name="statistics">Statistics.</param>
    /// <param name="gameOver">If set to <c>true</c> game over.</param>
    /// <param name="totals">If set to <c>true</c> totals.</param>
    /// <param name="all">If set to <c>true</c> all.</param>
    public void AddStatisticsItemsToScreen(SuperPuckJamData.Statistics statistics, bool gameOver, bool totals, bool all)
    {
        //Setup my best statistics for comparing
        SuperPuckJamData.Statistics best = GameCore.core.profile.statsBest[(int)GameCore.core.lastGameType];
        // Percentages are drawn in grey before the value, e.g. "(45%)   " followed by the count.
        string pctPrefix = "<color=#555555FF>("; string pctSuffix = "%)   </color>";
        // Percentages appear on the game-over screen and in totals views, not in bests views.
        bool displayPct = (gameOver ? true : totals);

        //Remove any existing elements.
        foreach (StatisticsItem item in statisticItems)
        {
            Destroy(item.gameObject);
        }

        //Initialize the list...
        statisticItems = new List<StatisticsItem>();

        //Mega Hack!
        itemPanel.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 100);

        //Reset position to 0
        itemPosition = 0;

        //Only updated for gameOverStuff.
        if (gameOver) { AddStatisticItemToPanel("Game Mode", GameCore.core.gameType.ToString(), false); }

        //New items for totals...
        if (totals)
        {
            AddStatisticItemToPanel("Games Played", statistics.gamesPlayed.ToString(), false);
            AddStatisticItemToPanel("Goals Completed", statistics.goalsCompleted.ToString(), false);
            AddStatisticItemToPanel("Goals Dismissed", statistics.goalsDismissed.ToString(), false);
            // The reference comparison means Weekly Goals Completed appears only for the all-modes
            // totals and the index 0 (Classic) totals.
            if (all || statistics == GameCore.core.profile.statsTotals[(int)GameType.Classic]) { AddStatisticItemToPanel("Weekly Goals Completed", statistics.weeklyGoalsCompleted.ToString(), false); }
            if (all)
            {
                AddStatisticItemToPanel("Upgrades Purchased", statistics.upgradesPurchased.ToString(), false);
				AddStatisticItemToPanel("Ring/Pet Upgrades Purchased", statistics.equipmentUpgrades.ToString(), false);
                AddStatisticItemToPanel("Gold Spent", statistics.goldSpent.ToString(), false);
				AddStatisticItemToPanel("Rings/Pets Sold", statistics.equipmentSold.ToString(), false);
				AddStatisticItemToPanel("Gold Aquired From Sales", statistics.goldFromSales.ToString(), false);
                AddStatisticItemToPanel("Gold From Daily Rewards", statistics.dailyRewardGold.ToString(), false);
            }
        }

        //Big 3
        if (!gameOver)
        {
            AddStatisticItemToPanel("Score", statistics.totalScore.ToString(), false);
            AddStatisticItemToPanel("Coins Gained", statistics.goldCollected.ToString(), false);
            AddStatisticItemToPanel("Distance", statistics.totalDistance.ToString("#0.0"), false);
        }
		
        //The rest
        DateTime gameTime, zero = new DateTime ();
		// gameTime is a count of seconds laid onto a zero DateTime for formatting. 125.5 s shows
		// as 02:05.50 and 3725.5 s as 1:02:05.50.
		gameTime = zero.AddSeconds (statistics.gameTime);
		
		AddStatisticItemToPanel("Game Time", (statistics.gameTime >= 3600 ? gameTime.ToString ("H:mm:ss.ff") : gameTime.ToString ("mm:ss.ff")), gameOver && best.gameTime < GameCore.core.statistics.gameTime);
        // Each percentage is shown only when its denominator is positive; with nothing to divide
        // by, the row shows the bare count.
        AddStatisticItemToPanel("Enemies Defeated", (displayPct && statistics.enemiesMissed + statistics.enemiesKilled > 0 ? pctPrefix + ((statistics.enemiesKilled / (statistics.enemiesMissed + statistics.enemiesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.enemiesKilled.ToString(), gameOver && best.enemiesKilled < GameCore.core.statistics.enemiesKilled);
        AddStatisticItemToPanel("Enemies Survived", (displayPct && statistics.enemiesMissed + statistics.enemiesKilled > 0 ? pctPrefix + ((statistics.enemiesMissed / (statistics.enemiesMissed + statistics.enemiesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.enemiesMissed.ToString(), gameOver && best.enemiesMissed < GameCore.core.statistics.enemiesMissed);
        AddStatisticItemToPanel("Damage Dealt", statistics.damageDealt.ToString(), gameOver && best.damageDealt < GameCore.core.statistics.damageDealt);
        AddStatisticItemToPanel("Hits Dealt", statistics.enemiesHit.ToString(), gameOver && best.enemiesHit < GameCore.core.statistics.enemiesHit);
        AddStatisticItemToPanel("Pucks Shot", statistics.pucksThrown.ToString(), gameOver && best.pucksThrown < GameCore.core.statistics.pucksThrown);
        AddStatisticItemToPanel("Charged Shots", (displayPct && statistics.pucksThrown > 0 ? pctPrefix + ((statistics.chargedShots / statistics.pucksThrown) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.chargedShots.ToString(), gameOver && best.chargedShots < GameCore.core.statistics.chargedShots);
        AddStatisticItemToPanel("Critical Puck Hits", (displayPct && statistics.pucksThrown > 0 ? pctPrefix + ((statistics.criticalPuckHits / statistics.pucksThrown) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.criticalPuckHits.ToString(), gameOver && best.criticalPuckHits < GameCore.core.statistics.criticalPuckHits);
        AddStatisticItemToPanel("Face Shots", (displayPct && statistics.pucksThrown > 0 ? pctPrefix + ((statistics.faceShots / statistics.pucksThrown) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.faceShots.ToString(), gameOver && best.faceShots < GameCore.core.statistics.faceShots);
        AddStatisticItemToPanel("Groin Shots", (displayPct && statistics.pucksThrown > 0 ? pctPrefix + ((statistics.groinShots / statistics.pucksThrown) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.groinShots.ToString(), gameOver && best.groinShots < GameCore.core.statistics.groinShots);
        AddStatisticItemToPanel("Pucks Deflected", (displayPct && statistics.pucksThrown > 0 ? pctPrefix + ((statistics.pucksDeflected / statistics.pucksThrown) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.pucksDeflected.ToString(), gameOver && best.pucksDeflected < GameCore.core.statistics.pucksDeflected);
        // Maximum Combo, and the maximum ring and pet level rows below, appear only in bests and
        // game-over views.
        if (!totals) { AddStatisticItemToPanel("Maximum Combo", statistics.maximumCombo.ToString(), gameOver && best.maximumCombo < GameCore.core.statistics.maximumCombo); }
        AddStatisticItemToPanel("Mutant Enemies Defeated", statistics.superEnemiesKilled.ToString(), gameOver && best.superEnemiesKilled < GameCore.core.statistics.superEnemiesKilled);
        AddStatisticItemToPanel("Goalies Killed", statistics.goaliesKilled.ToString(), gameOver && best.goaliesKilled < GameCore.core.statistics.goaliesKilled);
        AddStatisticItemToPanel("Jambonis Killed", statistics.jambonisKilled.ToString(), gameOver && best.jambonisKilled < GameCore.core.statistics.jambonisKilled);
        AddStatisticItemToPanel("Blimp Bosses Killed", statistics.blimpBossesKilled.ToString(), gameOver && best.blimpBossesKilled < GameCore.core.statistics.blimpBossesKilled);
        AddStatisticItemToPanel("Stick Swings", statistics.stickSwung.ToString(), gameOver && best.stickSwung < GameCore.core.statistics.stickSwung);
        AddStatisticItemToPanel("Stick Hits", (displayPct && statistics.stickSwung > 0 ? pctPrefix + ((statistics.stickHits / statistics.stickSwung) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.stickHits.ToString(), gameOver && best.stickHits < GameCore.core.statistics.stickHits);
        AddStatisticItemToPanel("Critical Stick Hits", (displayPct && statistics.stickSwung > 0 ? pctPrefix + ((statistics.criticalStickHits / statistics.stickSwung) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.criticalStickHits.ToString(), gameOver && best.criticalStickHits < GameCore.core.statistics.criticalStickHits);
        AddStatisticItemToPanel("Preemptive Strikes", statistics.preemptiveStrikes.ToString(), gameOver && best.preemptiveStrikes < GameCore.core.statistics.preemptiveStrikes);
        AddStatisticItemToPanel("Counterattacks", statistics.counterAttacks.ToString(), gameOver && best.counterAttacks < GameCore.core.statistics.counterAttacks);
        AddStatisticItemToPanel("Times Damaged By Enemies", statistics.hitByEnemies.ToString(), gameOver && best.hitByEnemies < GameCore.core.statistics.hitByEnemies);
        AddStatisticItemToPanel("Times Damaged By Tires", statistics.hitByTires.ToString(), gameOver && best.hitByTires < GameCore.core.statistics.hitByTires);
        AddStatisticItemToPanel("Times Damaged By Glass", statistics.hitByGlass.ToString(), gameOver && best.hitByGlass < GameCore.core.statistics.hitByGlass);
        AddStatisticItemToPanel("Times Damaged By TShirts", statistics.hitByTShirts.ToString(), gameOver && best.hitByTShirts < GameCore.core.statistics.hitByTShirts);
        AddStatisticItemToPanel("Times Damaged By Bottles", statistics.hitByBottles.ToString(), gameOver && best.hitByBottles < GameCore.core.statistics.hitByBottles);
        AddStatisticItemToPanel("Bottles Destroyed", (displayPct && statistics.bottlesMissed + statistics.bottlesKilled > 0 ? pctPrefix + ((statistics.bottlesKilled / (statistics.bottlesMissed + statistics.bottlesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.bottlesKilled.ToString(), gameOver && best.bottlesKilled < GameCore.core.statistics.bottlesKilled);
        AddStatisticItemToPanel("Bottles Missed", (displayPct && statistics.bottlesMissed + statistics.bottlesKilled > 0 ? pctPrefix + ((statistics.bottlesMissed / (statistics.bottlesMissed + statistics.bottlesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.bottlesMissed.ToString(), gameOver && best.bottlesMissed < GameCore.core.statistics.bottlesMissed);
        AddStatisticItemToPanel("Times Damaged By Kegs", (displayPct && statistics.kegsKilled + statistics.hitByKegs > 0 ? pctPrefix + ((statistics.hitByKegs / (statistics.kegsKilled + statistics.hitByKegs)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.hitByKegs.ToString(), gameOver && best.hitByKegs < GameCore.core.statistics.hitByKegs);
        AddStatisticItemToPanel("Kegs Destroyed", (displayPct && statistics.kegsKilled + statistics.hitByKegs > 0 ? pctPrefix + ((statistics.kegsKilled / (statistics.kegsKilled + statistics.hitByKegs)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.kegsKilled.ToString(), gameOver && best.kegsKilled < GameCore.core.statistics.kegsKilled);
        AddStatisticItemToPanel("Crates Destroyed", (displayPct && statistics.cratesMissed + statistics.cratesKilled > 0 ? pctPrefix + ((statistics.cratesKilled / (statistics.cratesMissed + statistics.cratesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.cratesKilled.ToString(), gameOver && best.cratesKilled < GameCore.core.statistics.cratesKilled);
        AddStatisticItemToPanel("Crates Missed", (displayPct && statistics.cratesMissed + statistics.cratesKilled > 0 ? pctPrefix + ((statistics.cratesMissed / (statistics.cratesMissed + statistics.cratesKilled)) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.cratesMissed.ToString(), gameOver && best.cratesMissed < GameCore.core.statistics.cratesMissed);
        AddStatisticItemToPanel("Lights Destroyed", statistics.lightsDestroyed.ToString(), gameOver && best.lightsDestroyed < GameCore.core.statistics.lightsDestroyed);
        AddStatisticItemToPanel("Blimps Destroyed", statistics.blimpsDestroyed.ToString(), gameOver && best.blimpsDestroyed < GameCore.core.statistics.blimpsDestroyed);
        AddStatisticItemToPanel("Items Collected", statistics.itemsCollected.ToString(), gameOver && best.itemsCollected < GameCore.core.statistics.itemsCollected);
        AddStatisticItemToPanel("Poison Collected", statistics.poisonCollected.ToString(), gameOver && best.poisonCollected < GameCore.core.statistics.poisonCollected);
        AddStatisticItemToPanel("Cases Collected", statistics.casesCollected.ToString(), gameOver && best.casesCollected < GameCore.core.statistics.casesCollected);
        AddStatisticItemToPanel("Rings Found", statistics.equipmentFound.ToString(), gameOver && best.equipmentFound < GameCore.core.statistics.equipmentFound);
        if (!totals) { AddStatisticItemToPanel("Maximum Ring Level Found", statistics.ringLevelFound.ToString(), gameOver && best.ringLevelFound < GameCore.core.statistics.ringLevelFound); }
        AddStatisticItemToPanel("Pets Found", statistics.petsFound.ToString(), gameOver && best.petsFound < GameCore.core.statistics.petsFound);
        if (!totals) { AddStatisticItemToPanel("Maximum Pet Level Found", statistics.petLevelFound.ToString(), gameOver && best.petLevelFound < GameCore.core.statistics.petLevelFound); }
        AddStatisticItemToPanel("Rage Gained", statistics.rageGained.ToString("#0.0"), gameOver && best.rageGained < GameCore.core.statistics.rageGained);
        AddStatisticItemToPanel("Rage Spent", (displayPct && statistics.rageGained > 0 ? pctPrefix + ((statistics.rageSpent / statistics.rageGained) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.rageSpent.ToString("#0.0"), gameOver && best.rageSpent < GameCore.core.statistics.rageSpent);
        AddStatisticItemToPanel("Rage Lost", (displayPct && statistics.rageGained > 0 ? pctPrefix + ((statistics.rageLost / statistics.rageGained) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.rageLost.ToString("#0.0"), gameOver && best.rageLost < GameCore.core.statistics.rageLost);
        AddStatisticItemToPanel("Rage Wasted", (displayPct && statistics.rageGained > 0 ? pctPrefix + ((statistics.rageWasted / statistics.rageGained) * 100).ToString("#0") + pctSuffix : string.Empty) + statistics.rageWasted.ToString("#0.0"), gameOver && best.rageWasted < GameCore.core.statistics.rageWasted);
        AddStatisticItemToPanel("Times Enraged", statistics.timesEnraged.ToString(), gameOver && best.timesEnraged < GameCore.core.statistics.timesEnraged);
        AddStatisticItemToPanel("Damage Neglected", statistics.damageNeglected.ToString(), gameOver && best.damageNeglected < GameCore.core.statistics.damageNeglected);
        AddStatisticItemToPanel("Rainbow Kills", statistics.rainbowKills.ToString(), gameOver && best.rainbowKills < GameCore.core.statistics.rainbowKills);
        AddStatisticItemToPanel("Enemies Decapitated", statistics.enemiesDecapitated.ToString(), gameOver && best.enemiesDecapitated < GameCore.core.statistics.enemiesDecapitated);
        AddStatisticItemToPanel("Toilet Paper Explosions", statistics.toiletPaperExplosion.ToString(), gameOver && best.toiletPaperExplosion < GameCore.core.statistics.toiletPaperExplosion);
        AddStatisticItemToPanel("Times PuckStorm Used", statistics.specialPuckStorm.ToString(), gameOver && best.specialPuckStorm < GameCore.core.statistics.specialPuckStorm);
        AddStatisticItemToPanel("Times The Howitzer Used", statistics.specialHowitzer.ToString(), gameOver && best.specialHowitzer < GameCore.core.statistics.specialHowitzer);
        AddStatisticItemToPanel("Times Enforcer Stance Used", statistics.specialEnforcer.ToString(), gameOver && best.specialEnforcer < GameCore.core.statistics.specialEnforcer);
        AddStatisticItemToPanel("Times Better Check Yo'Self Used", statistics.specialCheck.ToString(), gameOver && best.specialCheck < GameCore.core.statistics.specialCheck);
    }
    
    /// <summary>
    /// Raises the add statistic item to panel event.
    /// </summary>
    /// <param name="Title">Title.</param>
    /// <param name="Value">Value.</param>
    /// <param name="IsNewHigh">If set to <c>true</c> is new high.</param>
    public StatisticsItem AddStatisticItemToPanel(string Title, string Value, bool IsNewHigh)
    {
        //Setup relevant values...
        StatisticsItem row;
        // Statistic rows are placed the same way as store rows but at 45 pixels each, with no
        // topSpace or indent.
        GameObject temp;
        float eachHeight = 45f;

        //Instantiate the row.
        temp = Instantiate(itemPrefab);
        // On statistics and game-over scenes itemPrefab has to carry a StatisticsItem, while the
        // store scenes need a StoreItem on the same field.
        row = temp.GetComponent<StatisticsItem>();

        //Set the values...
        row.title = Title;
        row.value = Value;
        row.isNewHigh = IsNewHigh;

        //How much we stick the top of the items down to position properly.
        Rect panelRect = itemPanel.rect;
        // The panel only grows: it is resized when 45 * itemPosition + 55 exceeds its height, so
        // row index 19 needs 910.
        if (panelRect.height < (eachHeight * itemPosition) + 55f) { itemPanel.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Top, 0, (eachHeight * itemPosition) + 55f); }

        // Store Rect Transform for further editing.
        RectTransform rowRect = row.GetComponent<RectTransform>();

        //Make row a child of the itemPanel
        row.transform.SetParent(itemPanel.transform);
        rowRect.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        //Size of the element
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, itemPosition * eachHeight + 5, 45f);
        // Statistic rows are 45 pixels high at a fixed 5-pixel left inset; their layout never
        // indents.
        rowRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 5, itemPanel.rect.width);

        //Increment position for next item placement.
        itemPosition += 1f;
		
		//Add this to the stack.
		statisticItems.Add (row);
		
		//Return what we made...
		return row;
    }
}
