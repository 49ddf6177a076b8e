/*
 * Runs one play session, from setup through the final reward screens. Awake links to the shared
 * GameCore and rebuilds every master tuning value from a baseline. Equipment, rings, pets, active
 * events and level rewards are then added on top, and these values are read both here and through
 * the static game reference. Each frame, Update turns touch or mouse input into charged puck
 * throws, stick swings and up or down choice swipes. It also counts down gameModeTimer, which
 * calls SetNewMode to start choices, storm coroutines or plain Normal play, and it spawns enemies,
 * projectiles, lights and blimps from chances scaled by difficulty and speed. The Hit and
 * Instantiate methods give rage, combo, gold, score, experience and statistics, and GameOver runs
 * ProcessRewards to open cases, settle goals and credit the run's gold as coins.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using System;

/// <summary>
/// Only Normal has per-frame spawning in NormalMode. Scripted is the holding mode used by storms
/// and failed choices. Choice and Tutorial are the only modes that accept choice gestures, and Boss
/// slows how fast distance grows. Lights and blimps can spawn in Normal, Scripted, Projectiles and
/// Award.
/// </summary>
public enum GameMode { Normal, Choice, Projectiles, Scripted, Boss, Award, Tutorial };

/// <summary>
/// One instance per scene; Awake stores it in the static game field so projectiles, items and other
/// components can reach the master values and hit handlers.
/// </summary>
public class GameController : MonoBehaviour 
{
	/// <summary>
	/// Input button name polled while a puck charge is held, so the aim arrow can follow the mouse
	/// when there is no touch.
	/// </summary>
	public const string stringFire1 = "Fire1"; // Mouse
	public Camera myCamera;
	/// <summary>
	/// Filled once in Awake from OrthographicBounds, using the camera and screen size at that
	/// moment.
	/// </summary>
	public Bounds cameraBounds;

    public GoogleAnalyticsV3 googleAnalytics;
    public Transform myTransform;
	/// <summary>
	/// Shared spawn point for choice walls, tire storm walls, life items, money items and the speed
	/// storm item.
	/// </summary>
	public Vector3 offscreen = new Vector3(10f, -0.9f, 1f);
	public BoxCollider2D TouchZoneLeft; // Left side of the screen.
	public BoxCollider2D TouchZoneChoice; // Right side of the screen.
	/// <summary>
	/// Four slots indexed 0 to 3, filled by InitializeSpecialButtons. Keys 4, 3, 2 and 1 press
	/// slots 0, 1, 2 and 3, and slot 2 is held back while Enforcer is active.
	/// </summary>
	public SpecialAttackButton[] specialButtons;
	/// <summary>
	/// Shows the single saved item; pressing it, or the back-quote key, uses that item.
	/// </summary>
	public SpecialAttackButton itemButton;

	public AudioSource audioMain;
	public AudioSource audioAux;
	/// <summary>
	/// Started once the charge passes its delay and stopped by ResetPlayer when the throw ends.
	/// </summary>
	public AudioSource chargeSound;

	/// <summary>
	/// Read only when the quit confirmation closes, and stored as the profile setting that lets
	/// ShowConfirm skip the dialog.
	/// </summary>
	public Toggle HideQuitConfirm;

	// Store Keepable projectiles in the game (not enemies or practial stuff like the slasher puncher).
	public GameObject puck;
	public GameObject bottle;
	public GameObject molotov;
	public GameObject crate;
	public GameObject crate2;
	public GameObject keg;
	public GameObject kegBig;
	public GameObject blimpKeg;
	public GameObject blimp;
	public GameObject blimpFast;
	public GameObject lightFixture;
	public GameObject lightFixtureZap;
	public GameObject bottlePiece;
	/// <summary>
	/// HitBottle uses indexes 0 to 2, one sprite for each of the three pieces it spawns.
	/// </summary>
	public Sprite[] bottlePieces;
	public GameObject cratePiece;
	/// <summary>
	/// HitCrate uses this set for crate type 1 and cratePieces2 for any other type, spawning one
	/// piece per sprite.
	/// </summary>
	public Sprite[] cratePieces;
	public Sprite[] cratePieces2;
	public GameObject waveAttack;
	public GameObject waveAttackUltra;
	public GameObject kegPiece;
	/// <summary>
	/// HitKeg and HitBlimpKeg use indexes 0 to 5, one per possible piece.
	/// </summary>
	public Sprite[] kegPieces;
	public GameObject cameraFlash;
	/// <summary>
	/// Indexed by number in the blimp, storm and drop code, and by casting a CrateItem value in the
	/// InstantiateItem overload. The highest index used here is 13.
	/// </summary>
	public GameObject[] items;
	public GameObject tire;
	public GameObject tires;
	public GameObject glass;
	public GameObject tShirt;
    /// <summary>
    /// One prefab per level; ThrowGoalieStick clamps higher levels to the last entry.
    /// </summary>
    public GameObject[] goalieStick;
    public GameObject beerSplash;
	public GameObject beerSplashBig;
	public GameObject swing;
	public GameObject crateBreak;
	public GameObject glassBreak;
	public GameObject glassZap;
	public GameObject glassBreak2;
	public GameObject bloodSplash;
	public GameObject tutorial;
	public GameObject textGameOver;
	public GameObject buttonDone;
	public GameObject panelPause;
	public CasesPanel panelCases;
	public GoalPanel panelGoals;
    public GameObject canvasConfirm;
    public GameObject canvas;
    public SurfaceEffector2D groundEffector;
	public GameObject choiceArrows;
	public GameObject upArrow;
	public GameObject downArrow;
	public GameObject choiceText;
	public GameObject pauseButton;
	public GameObject readyText;
	public GameObject goText;
	public GameObject swirl;
	public ParticleSystem puckChargeParticles;
	public GameObject puckChargeParticlesDone;
	public GameObject puckChargeParticlesDone2;
	/// <summary>
	/// Each pool hands out reused enemy objects through GetObject. Spawning does not reset scale
	/// for the hard and fast slashers, while the other three get a random scale each time.
	/// </summary>
	public ObjectPooler enemyPool; // Puncher.
	public ObjectPooler enemyPoolHardPuncher;
	public ObjectPooler enemyPoolHard; // Slasher.
	public ObjectPooler enemyPoolHardSlasher;
	public ObjectPooler enemyPoolFastSlasher;
	/// <summary>
	/// Area damage and stick swings scan only the pools listed here, and only the active objects in
	/// them.
	/// </summary>
	public ObjectPooler[] enemyPools;
	/// <summary>
	/// Pucks are reused from this pool, so every throw calls Reset before setting sprite, modes and
	/// force.
	/// </summary>
	public ObjectPooler puckPool;
	public PlayerController player;
    

    public GameObject canvasConfirmDismiss;
    public Text textConfirmDismissTitle;
    public Text textConfirmDismissAmount;
	public Text textConfirmDismissHeader;
	public Image imageCoinDismiss;
	public Button buttonCoinDismiss;
    
    /// <summary>
    /// score holds the run total after the rage multiplier in AddScore has been applied.
    /// </summary>
    [HideInInspector]
	public float score;
    /// <summary>
    /// gold is the gold earned in this run. It is added to the saved coins only at the end of
    /// ProcessRewards.
    /// </summary>
    [HideInInspector]
    public float gold;
    /// <summary>
    /// Set in Awake and used across the game as the single access point to this controller.
    /// </summary>
    [HideInInspector]
    public static GameController game;
    [HideInInspector]
    public GameCore core; // GameCore canvas linked to this game. Copy so that GameController can continue functioning after the scene changes.
    /// <summary>
    /// Slot 0 holds where touch 0 (or the mouse) began a puck or choice gesture; slot 1 holds where
    /// a second touch began a choice gesture.
    /// </summary>
    [HideInInspector]
    public Vector2[] fingerStartPosition = new Vector2[10];
	/// <summary>
	/// Finger ids matching fingerStartPosition, so only the finger that began a gesture can end it.
	/// </summary>
	private int[] puckFinger = new int[10];
	/// <summary>
	/// Set once by GameOver. It stops the gameplay block in Update, pause toggling and a second
	/// GameOver call.
	/// </summary>
	public bool gameOver;
	/// <summary>
	/// Set by Pause and also by AnimateSwirl during its short freeze; while true, Update skips
	/// input, timers and spawning, and choices are ignored.
	/// </summary>
	public bool paused;
	/// <summary>
	/// World speed. Spawn chances, projectile launch forces, storm timing, distance gain and ground
	/// scroll all scale with it, and NormalMode raises it over time.
	/// </summary>
	public float speed;
	private int speedPotions; // Speed potions running; the last to end restores speedBeforePotions.
	/// <summary>
	/// Speed captured when the first of several overlapping potions started, and restored when the
	/// last one ends.
	/// </summary>
	private float speedBeforePotions;
	/// <summary>
	/// Reset to zero on Go, so the ready countdown is not part of the time recorded in statistics.
	/// </summary>
	public float gameTime;

	/// <summary>
	/// Advances by speed times masterDistanceMultiplier per second. Each case stores the distance
	/// where it was collected, which later sets the level of its contents.
	/// </summary>
	public float distance;
	/// <summary>
	/// Raised by ApplyCombo on every successful hit and turned into bonus gold by ResetCombo.
	/// </summary>
	public float combo;
	/// <summary>
	/// Last score multiplier chosen by AddScore: 1, 2 or 3 by rage.
	/// </summary>
	public float multiplier;

	/// <summary>
	/// Current mode; Update, SetNewMode, the storms and the choice code all read and write it.
	/// </summary>
	public GameMode gameMode;
	/// <summary>
	/// Counts down in Update. When it reaches zero, SetNewMode picks the next mode, and storms only
	/// ever raise it to their own length.
	/// </summary>
	public float gameModeTimer;
	/// <summary>
	/// One entry per case picked up: the distance at that moment. ProcessCases opens them in order
	/// after the run.
	/// </summary>
	public List<float> casesCollected;

	/// <summary>
	/// Scales the chance of enemies, projectiles, lights and blimps each frame. It grows during
	/// Normal mode only.
	/// </summary>
	public float difficulty;
	/// <summary>
	/// True while a puck charge is held; Update then builds charge and aims the arrow, and
	/// ThrowPuck or ResetPlayer clears it.
	/// </summary>
	public bool puckStart;
	/// <summary>
	/// Seconds the current charge has been held. ThrowPuck reuses it as the force factor, and
	/// ResetPlayer returns it to zero.
	/// </summary>
	private float puckTime;

	/// <summary>
	/// Set when a choice gesture starts inside the choice zone and cleared when the swipe is read.
	/// </summary>
	public bool choiceStart;
	public int choiceMode; // -1 = Up, 0 = Both, 1 = Down;

	/// <summary>
	/// Every projectile this class spawns is added here so swings, explosions and lights can find
	/// it. Area hits skip entries marked disabled or dying.
	/// </summary>
	public List<Projectile> projectiles = new List<Projectile>();

	// Caching of WaitForSeconds instances as optimizations.
	WaitForSeconds wait2_75 = new WaitForSeconds(2.75f);
	/// <summary>
	/// Each cached instance is reused by coroutines that wait that long, so no new wait object is
	/// made per call.
	/// </summary>
	WaitForSeconds wait0_5 = new WaitForSeconds(0.5f);
	WaitForSeconds wait0_08 = new WaitForSeconds(0.08f);
	WaitForSeconds wait0_2 = new WaitForSeconds(0.2f);
	WaitForSeconds wait0_1 = new WaitForSeconds(0.1f);
	WaitForSeconds wait0_075 = new WaitForSeconds(0.075f);
	WaitForSeconds wait0_15 = new WaitForSeconds(0.15f);
	/// <summary>
	/// Ticks once per 0.1 s in PeriodicUpdate and returns to 0 on each hit; once it passes
	/// masterComboTimer the combo is paid out and reset.
	/// </summary>
	private int comboCounter;

	/// <summary>
	/// While above zero, no new puck charge can start. ThrowPuck sets it to masterPuckAttackDelay
	/// and SwingStick to masterStickAttackDelay, and Update counts it down.
	/// </summary>
	private float attackTimer;
	/// <summary>
	/// Seconds since a Throw method ran. NormalMode forces a bottle or crate once it passes
	/// 15/speed.
	/// </summary>
	private float lastProjectile;
	/// <summary>
	/// Seconds since the last enemy spawn in NormalMode; an enemy is forced once it passes 5/speed.
	/// </summary>
	private float lastEnemy;
	/// <summary>
	/// Pucks thrown since the last player-caused enemy hit or special attack; PuckStorm pucks do
	/// not count. Going above masterRagePuckCount costs rage.
	/// </summary>
	public int puckMissCounter;
	/// <summary>
	/// Value of puckMissCounter on the previous frame, used to spot the frame on which it grew.
	/// </summary>
	private int puckMissCounterLast;
    private Vector2 tempPoint; // Reduce new operations.
	/// <summary>
	/// Held time divided by the full charge time, capped at masterChargeMaximum. Its integer part,
	/// 0, 1 or 2, is the charge tier used by throws and swings.
	/// </summary>
	private float chargeLevel;
	/// <summary>
	/// Charge level from the previous frame, used to spot the frame on which a tier is reached.
	/// </summary>
	private float lastChargeLevel;
	private Sprite puckImage; // Store the current puckImage for fun.
	/// <summary>
	/// False until the Go signal, so no puck can be started during the ready sequence.
	/// </summary>
	public bool attackEnabled;

	/// <summary>
	/// Set when a choice is made in Tutorial mode, for the tutorial flow to read.
	/// </summary>
	public bool tutorialTrigger;

	/// <summary>
	/// At most one item is held; it is cleared when used from the item button.
	/// </summary>
	public Item savedItem;
	/// <summary>
	/// One-shot request: the next item that is not forced to be used is stored instead, and
	/// SaveItem clears the flag.
	/// </summary>
	public bool saveItem;

	#region Temporary Framerate Monitoring Variables
	/// <summary>
	/// Smoothed frame time, updated both by Update and by PeriodicUpdate; each update moves it 10%
	/// of the way toward the new sample.
	/// </summary>
	public float frameRateDeltaTime;
	public float frameRateAvgTotal;
	public float frameRateAvgCount;
	public float frameRateMin;
	public float frameRateMax;
	public float frameRate;
	#endregion

	#region Master Variables
	/// <summary>
	/// ApplyEquipment assigns every master field below a baseline at the start of each run, so
	/// values set in the inspector are replaced. Sources can then change them by name through
	/// ModifyMasterVariable.
	/// </summary>
	public float masterBossSpeedModifier;
	public float masterSpeedIncrement;
	public float masterDifficultyIncrement;

	public float masterDistanceMultiplier; //6.65 Classic / 7.575 Casual

	public float masterBlimpChanceMultiplier;
	public float masterBlimpJetChance;
	public float masterShieldProtectionAmount;
	public float masterMagicStickTimeMultiplier;
	public float masterWaveAttackDamage;

    public float masterLuckPercentage; 
    public float masterGoldModifier;
	public float masterGoldModifierItems;
	public float masterGoldModifierGoals;
	public float masterGoldModifierBosses;
	
	public float masterRagePuckCount;
    public float masterRageHitLoss;
	public float masterRagePuckLoss;
    public float masterRageGain;
    public float masterRageEnragePercentage;
	
	public float masterStickRechargeRate;
	public float masterStickCriticalPercentage;
	public float masterStickCounterattackPercentage;
	public float masterStickPreemptivePercentage;
	public float masterStickAutoDamage;
	public float masterStickDamage;
	public float masterStickAttackDelay;

	public float masterPuckCriticalPercentage;
	public float masterPuckCriticalThreshold;
	public float masterPuckChargeModifier;
	public float masterPuckWeakSpotForgivnessPercentage;
	public float masterPuckDecapitationPercentage;
	public float masterPuckFoodModifier;
	public float masterPuckRainbowKillPercentage;
	public float masterPuckAttackDelay;
	
	public float masterComboTimer;

	public float masterDamageAvoidPercentage;
	public float masterDamageAvoidCriticalPercentage;
	public float masterEnemyMissPercentage;

	public float masterSpecialCooldownModifier;
	public float masterSpecialRageRequirementModifier;
	public float masterSpecialRageCostModifier;

	public float masterToiletPaperExplosionPercentage;
    public float masterComboBaseMultiplier;

	public float masterRingChancePercentage;
	public float masterCaseChanceMultiplier;
    public float masterMoneyDropPercentage;

	public float masterPoisonImmunityPercentage;
	public float masterStickAttackHitScreenPercentage;
	public float masterBottleRageMultiplier;
	public float masterKegDamage;
	public float masterStickAttackFiresWavePercentage;
	public float masterSpecialTimerResetPercentage;
	public float masterLightZapChance;
	public float masterLightChanceMultiplier;
	public float masterLightDamageRadiusMultiplier;
	public float masterLightDamage;
	public float masterEnemyExplosionPercentage;
	public float masterRandomHealingPercentage;
	public float masterMegaCriticalPercentage;
	public float masterMissedCratesReleaseItemPercentage;
	public float masterCaseItemLevelMultiplier;
	public float masterBossDifficultySubtrationPercentage;
	public float masterBossLifeMultiplier;
	public float masterEventDifficultyModifier;
	public bool masterAllowItemGrab;
	public float masterWaveAttackDoubleDamagePercentage;
	public float masterShieldDamage;
	public float masterGoldModifierCases;
	public float masterGrenadeDamage;
	public float masterPoisonEnragePercentage;
	public float masterExperienceMultiplier;
	public float masterSpecialCooldownPercentageModifier;
	public float masterTransmutePercentage;
	public float masterPuckMagicMisslePercentage;
	public float masterChargedShotMultiplier;
	public float masterChargeMaximum;
	#endregion

	/// <summary>
	/// Setup order matters here: the static reference and GameCore link come first, then audio,
	/// player setup and the master values, and only then the special buttons, which read the master
	/// cooldown values.
	/// </summary>
	void Awake () 
	{
		// Stored first so the Tutorial and anything that reads GameController.game during setup
		// find this instance.
		game = this;
		// Spins until GameCore has set its static instance. It never yields, so if GameCore is
		// missing this freezes the frame.
		while (core == null)
			core = GameCore.core;
		// Fresh per-run statistics; ProcessStatistics and the case code fill them in.
		core.statistics = new SuperPuckJamData.Statistics();
		// Computed once from the camera and the current screen size.
		cameraBounds = OrthographicBounds(myCamera);
		// Clears listeners left over from earlier scenes, so old handlers do not fire on coin
		// changes.
		core.CoinsChanged.RemoveAllListeners();
		// Applies the saved graphics quality by casting the setting to the engine's quality level
		// index.
		QualitySettings.SetQualityLevel((int)core.profile.settings.graphicQuality);
		// Targets 60 frames per second for the whole session.
		UnityEngine.Application.targetFrameRate = 60;
		InitializeAudio ();
		multiplier = 1f;
		// The stick starts a third recharged; a swing needs 1 or full rage.
		player.swing = 0.33f;
		// When the DebugMode preference is 1, the frame-rate display on the ground object is
		// turned on.
		if (PlayerPrefs.GetInt("DebugMode") == 1)
			groundEffector.GetComponent<FPSDisplay>().enabled = true;
		player.StartUp ();
		// Must run before InitializeSpecialButtons, because button cooldowns and rage requirements
		// read the master modifiers set here.
		ApplyEquipment ();
		InitializeSpecialButtons ();
		// With the tutorial hidden, the game goes straight to the ready sequence; otherwise a
		// Tutorial instance is created and given this controller and the player.
		if (core.profile.hideTutorial)
        {
            // Scripted with a 1000 s timer keeps SetNewMode from firing before ReadyGoSub switches
            // to Normal.
            gameMode = GameMode.Scripted;
            gameModeTimer = 1000f;
            ReadyGo();
            // Goal events must be registered only after the game type is chosen.
            ProgressManager.RegisterGoalEvents(); // Register after game Type is chosen.
			// The goal managers register here only on the non-tutorial path; LoadGameOver
			// unregisters them.
			GoalManager.RegisterGoalEvents();
        }
		else
			Instantiate(tutorial).GetComponent<Tutorial>().StartTutorial(game, player);

		// Slot 3 of equippedEquipment is read as the puck equipment; that slot must always hold an
		// item, or the dictionary lookup throws.
		puckImage = core.puckImages[core.profile.equipment[core.profile.equippedEquipment[(int)EquipmentSlot.Puck]].imageNumber];
		// Runs for the life of this object at 0.1 s steps, handling combo timeout, frame-rate
		// samples and random healing.
		StartCoroutine(PeriodicUpdate());
		// Reports a screen view named Game to analytics.
		googleAnalytics.LogScreen("Game");
	}

    /// <summary>
    /// Begins the readygo sequence when started from choice menu.
    /// </summary>
    public void ReadyGo()
    {
        // Runs the sequence as a coroutine, so the caller returns at once.
        StartCoroutine(ReadyGoSub());
    }

    /// <summary>
    /// Begins the readygo sequence when started from choice menu.
    /// </summary>
    public IEnumerator ReadyGoSub()
    {
        // Ready shows for 1.5 s, then Go with a horn. Attacks are enabled at that point, Normal
        // mode begins, and the Go text fades and hides 0.4 s later.
        readyText.SetActive(true);
        readyText.GetComponent<FadeInOut>().FadeIn(1f, 0f);
        // A scaled-time wait, so the sequence stops while timeScale is zero.
        yield return new WaitForSeconds(1.5f);
        readyText.SetActive(false);
        goText.SetActive(true);
        GameCore.core.PlaySound("AirHorn");
        // From here a touch in the left zone can begin a puck charge.
        attackEnabled = true;
        // The run clock and mode timer start only after "Go", so the ready countdown is not
        // counted.
        gameTime = 0f;
		gameMode = GameMode.Normal;
		// The first SetNewMode call comes after 10 s of Normal play.
		gameModeTimer = 10f;
        yield return new WaitForSeconds(0.2f);
        goText.GetComponent<FadeInOut>().FadeOut(0.2f, 0f);
        yield return new WaitForSeconds(0.2f);

        // Starting these counters near their limits makes the first enemy arrive within about 1.5
        // s (5/speed) and the first fallback projectile soon after.
        lastEnemy = 3.5f;
        // With the 15/speed limit in NormalMode, this makes the first forced projectile come after
        // 8/speed more seconds, about 9.1 s at the Classic start speed of 0.875.
        lastProjectile = 7f;

       

        // The Go object is left inactive, ready for the next run of this sequence.
        goText.SetActive(false);
        
    }

	/// <summary>
	/// Order matters here: baseline values first, then equipment, rings, pets and events add to
	/// them, then level rewards, and finally non-Classic modes scale gold, cases and experience down.
	/// Moving the final scaling earlier would let later bonuses escape it.
	/// </summary>
	private void ApplyEquipment()
	{
		//Baseline.
		player.maxLife = 3 + core.profile.upgrades.life;
		// Life starts full: 3 plus the life upgrade level.
		player.life = player.maxLife;
		// Classic starts faster and harder and ramps up faster. The other game type starts slower
		// and easier, counts more distance per unit of speed, and keeps only 75% in the boss
		// difficulty value.
		if(GameCore.core.gameType == GameType.Classic)
		{
			// Example: Classic starts at 0.875 and grows 0.0011 per second when below 1,
			// proportionally, so reaching 1 takes about ln(1/0.875)/0.0011, roughly 121 s of
			// Normal play.
			speed = 0.875f;
			difficulty = GameCore.core.profile.settings.difficulty + 0.007f;
			masterDifficultyIncrement = 0.00158f;
			masterSpeedIncrement = 0.0011f;
			masterDistanceMultiplier = 6.65f;
			masterBossDifficultySubtrationPercentage = 1f;
		}
		else
		{
			// Example: here speed starts at 0.765 with an increment of 0.00075, so reaching 1
			// takes about ln(1/0.765)/0.00075, roughly 357 s of Normal play.
			speed = 0.765f;
			difficulty = GameCore.core.profile.settings.difficulty - 0.020f;
			masterDifficultyIncrement = 0.001225f;
			masterSpeedIncrement = 0.00075f;
			masterDistanceMultiplier = 7.575f;
			masterBossDifficultySubtrationPercentage = 0.75f;
		}
		// From here on the baseline is the same for both game types; the last block of this method
		// then scales some values for non-Classic games.
		masterEventDifficultyModifier = 1f;
		masterBlimpChanceMultiplier = 1.1f;
		masterBlimpJetChance = 0.285f;
		masterShieldProtectionAmount = 1f;
		masterMagicStickTimeMultiplier = 1f;
		masterWaveAttackDamage = 1f;
		masterBossSpeedModifier = 0.75f;
		masterBossLifeMultiplier = 1f;
		masterLuckPercentage = 0f;
		masterGoldModifier = 1f;
		masterGoldModifierItems = 1f;
		masterGoldModifierGoals = 1f;
		masterGoldModifierBosses = 1f;
		masterTransmutePercentage = 0f;
		// Damage factor for double-charged shots; level 27 raises it to 3.
		masterChargedShotMultiplier = 2f;
		
		// Up to this many pucks can miss in a row before each further miss costs
		// masterRagePuckLoss rage.
		masterRagePuckCount = 5f;
		masterRagePuckLoss = 0.04f;
		masterRageHitLoss = 0.5f;
		// Example: increasedRage level 2 gives 1 + 0.2 = 1.2, so every AddRage amount is 20%
		// larger.
		masterRageGain = 1f + 0.1f * core.profile.upgrades.increasedRage;
		// Example: autoEnrage level 3 gives a 0.15 chance.
		masterRageEnragePercentage = core.profile.upgrades.autoEnrage * 0.05f;
		
		// Example: quickStick level 2 gives 0.25 + 0.16 = 0.41.
		masterStickRechargeRate = 0.25f + GameCore.core.profile.upgrades.quickStick * 0.08f;
		// Each criticalAttack level adds 0.5. The stick critical roll multiplies this by the
		// charge multiplier, so two levels already give a chance of 1.
		masterStickCriticalPercentage = 0.5f * core.profile.upgrades.criticalAttack;
		// Example: autoHit level 2 gives 0.3.
		masterStickCounterattackPercentage = GameCore.core.profile.upgrades.autoHit * 0.15f;
		masterStickPreemptivePercentage = GameCore.core.profile.upgrades.autoPreempt * 0.05f;  
		// Example: adrenaline level 2 gives 3.
		masterStickAutoDamage = 1 + core.profile.upgrades.adrenaline;
		masterStickDamage = 1f;
		// Each quickStick level cuts the delay by 0.16; four or more levels make it zero or
		// negative.
		masterStickAttackDelay = 0.66f - 0.16f * core.profile.upgrades.quickStick;
		
		// Example: criticalPuck level 4 gives 0.09.
		masterPuckCriticalPercentage = core.profile.upgrades.criticalPuck * 0.0225f;
		// With anyCritical at 1 the threshold becomes 0, so any throw force can be critical.
		masterPuckCriticalThreshold = 10 - 10 * core.profile.upgrades.anyCritical;
		// Each quickCharge level takes 0.35 s off both the full charge time and the charge delay
		// in Update. Example: level 1 gives 2.15 s and 0.25 s.
		masterPuckChargeModifier = 0.35f * core.profile.upgrades.quickCharge;
		masterPuckWeakSpotForgivnessPercentage = 0f;
		masterPuckDecapitationPercentage = 0f;
		masterPuckFoodModifier = 0f;
		masterPuckRainbowKillPercentage = 0f;
		// After each throw, new charges are blocked for this many seconds through attackTimer.
		masterPuckAttackDelay = 0.125f;
		// Counted in 0.1 s PeriodicUpdate ticks, not seconds.
		masterComboTimer = 25f;
		
		// Example: autoPrevent level 2 gives 0.1.
		masterDamageAvoidPercentage = core.profile.upgrades.autoPrevent * 0.05f;
		masterDamageAvoidCriticalPercentage = 0f;
		masterEnemyMissPercentage = 0f;
		
		masterSpecialCooldownModifier = 0f;
		masterSpecialRageRequirementModifier = 0f;
		masterSpecialRageCostModifier = 0f;
		
		masterToiletPaperExplosionPercentage = 0f;
		// Base factor for combo gold in ResetCombo. Non-Classic games lower it by 1 and level 21
		// raises it by 1.
		masterComboBaseMultiplier = 2f;
		
		// Example: ringBoost level 1 gives 0.46. ProcessCases treats a third of this as the pet
		// chance.
		masterRingChancePercentage = 0.37f + core.profile.upgrades.ringBoost * 0.09f;
		// Example: caseBoost level 2 gives 1.585 before the non-Classic scaling.
		masterCaseChanceMultiplier = 1.135f + core.profile.upgrades.caseBoost * 0.225f;
		masterCaseItemLevelMultiplier = 1f;
		masterPuckMagicMisslePercentage = 0f;
		
		masterSpecialCooldownPercentageModifier = 1f;
		
		masterAllowItemGrab = false;
		
		masterWaveAttackDoubleDamagePercentage = 0f;
		masterShieldDamage = 0f;
		masterGoldModifierCases = 1f;
		// Level 22 doubles this, together with anything equipment added before it.
		masterGrenadeDamage = 3f;
		masterPoisonEnragePercentage = 0f;
		// Example: experienceBoost level 2 gives 1.5 before the non-Classic factor of 0.67.
		masterExperienceMultiplier = 1f + 0.25f * core.profile.upgrades.experienceBoost;
		masterMoneyDropPercentage = 0f;
		
		masterPoisonImmunityPercentage = 0f;
		masterStickAttackHitScreenPercentage = 0f;
		masterBottleRageMultiplier = 1f;
		// Used as keg blast damage, and it also sets the strength of the keg camera shake.
		masterKegDamage = 2f;
		masterStickAttackFiresWavePercentage = 0f;
		masterSpecialTimerResetPercentage = 0f;
		// Chance that a spawned light is the zap kind.
		masterLightZapChance = 0.225f;
		masterLightChanceMultiplier = 1f;
		masterLightDamageRadiusMultiplier = 1f;
		masterLightDamage = 3f;
		masterEnemyExplosionPercentage = 0f;
		masterRandomHealingPercentage = 0f;
		masterMegaCriticalPercentage = 0f;
		masterMissedCratesReleaseItemPercentage = 0f;
		// Charge stays below one full tier until level 10 raises this to 2.
		masterChargeMaximum = 1f;
		//Equipment.
		string equipmentCode;
		// Reused by the equipment, ring, pet and event loops below; each one reads its three
		// modifier names into these.
		string modifierPrimaryVariable;
		string modifierSecondaryVariable;
		string modifierTertiaryVariable;
		// Slots that are not equipped are skipped. Null or empty modifier names are ignored, so an
		// item may set only some of its three modifiers.
		foreach (EquipmentSlot slot in Enum.GetValues(typeof(EquipmentSlot)))
		{
			// Only equipped slots are applied. The slot's code then looks up the full equipment
			// entry in the profile.
			if (core.profile.equippedEquipment.ContainsKey((int)slot))
			{
				// All three modifier names and amounts come from the same equipment entry, found
				// by this code.
				equipmentCode = core.profile.equippedEquipment[(int)slot];
				modifierPrimaryVariable = core.profile.equipment[equipmentCode].modifierPrimaryVariable;
				modifierSecondaryVariable = core.profile.equipment[equipmentCode].modifierSecondaryVariable;
				modifierTertiaryVariable = core.profile.equipment[equipmentCode].modifierTertiaryVariable;
				
				// Each modifier is added by name; a name with no case in ModifyMasterVariable
				// changes nothing.
				if (modifierPrimaryVariable != null  && modifierPrimaryVariable != string.Empty) 
					ModifyMasterVariable(modifierPrimaryVariable, core.profile.equipment[equipmentCode].modifierPrimary); 
				if (modifierSecondaryVariable != null  && modifierSecondaryVariable != string.Empty)
					ModifyMasterVariable(modifierSecondaryVariable, core.profile.equipment[equipmentCode].modifierSecondary); 
				if (modifierTertiaryVariable != null  && modifierTertiaryVariable != string.Empty) 
					ModifyMasterVariable(modifierTertiaryVariable, core.profile.equipment[equipmentCode].modifierTertiary); 
				
				// Puzzle Box Check.
				if (equipmentCode == "Equipment-PuzzleBox")
					ApplyPuzzleBoxEffect();
			}
		}
		
		//Rings. (Only Primary Variables Used.)
		foreach(KeyValuePair<int, SuperPuckJamData.Ring> entry in GameCore.core.profile.equippedRings)
		{
			// Rings are applied after all equipment. Since most modifiers add, order only matters
			// for values that are assigned, such as the Timekeeper and puzzle box timer reset.
			modifierPrimaryVariable = entry.Value.modifierPrimaryVariable;
			modifierSecondaryVariable = entry.Value.modifierSecondaryVariable;
			modifierTertiaryVariable = entry.Value.modifierTertiaryVariable;
			
			if (modifierPrimaryVariable != null  && modifierPrimaryVariable != string.Empty) 
				ModifyMasterVariable(modifierPrimaryVariable, entry.Value.modifierPrimary); 
			if (modifierSecondaryVariable != null  && modifierSecondaryVariable != string.Empty) 
				ModifyMasterVariable(modifierSecondaryVariable, entry.Value.modifierSecondary); 
			if (modifierTertiaryVariable != null  && modifierTertiaryVariable != string.Empty) 
				ModifyMasterVariable(modifierTertiaryVariable, entry.Value.modifierTertiary); 
		}
		
		//Pets. (Only Primary and SpecialType Used.)
		foreach(KeyValuePair<int, SuperPuckJamData.Pet> entry in GameCore.core.profile.equippedPets)
		{
			// Pets are applied after rings, so a Timekeeper pet's assigned value replaces any
			// puzzle box value set during the equipment pass.
			modifierPrimaryVariable = entry.Value.modifierPrimaryVariable;
			modifierSecondaryVariable = entry.Value.modifierSecondaryVariable;
			modifierTertiaryVariable = entry.Value.modifierTertiaryVariable;
			
			if (modifierPrimaryVariable != null  && modifierPrimaryVariable != string.Empty) 
				ModifyMasterVariable(modifierPrimaryVariable, entry.Value.modifierPrimary);  
			if (modifierSecondaryVariable != null  && modifierSecondaryVariable != string.Empty) 
				ModifyMasterVariable(modifierSecondaryVariable, entry.Value.modifierSecondary); 
			if (modifierTertiaryVariable != null  && modifierTertiaryVariable != string.Empty) 
				ModifyMasterVariable(modifierTertiaryVariable, entry.Value.modifierTertiary); 
			
			// Called for every pet, even one with no special type; a null or unknown type matches
			// no case and changes nothing.
			ModifyMasterVariableSpecial(entry.Value.modifierSpecialType);
		}
		
		//Events. Only add if between Start Date and End Date.
		foreach(SuperPuckJamData.Event entry in GameCore.core.profile.events)
		{
			// Events apply only while active and inside their start and expiry window, checked
			// once when the run starts.
			if (entry.active && entry.startDate <= GameCore.core.GetTime()
			    && entry.expirationDate >= GameCore.core.GetTime())
			{
				// Same three-modifier pattern as above, plus an optional special type, for events
				// that pass the date window.
				modifierPrimaryVariable = entry.modifierPrimaryVariable;
				modifierSecondaryVariable = entry.modifierSecondaryVariable;
				modifierTertiaryVariable = entry.modifierTertiaryVariable;
				// Unlike pets, events call the special handler only when this string is set.
				string modifierTypeVariable = entry.modifierSpecialType;
				
				if (modifierPrimaryVariable != null  && modifierPrimaryVariable != string.Empty) 
					ModifyMasterVariable(modifierPrimaryVariable, entry.modifierPrimary); 
				if (modifierSecondaryVariable != null  && modifierSecondaryVariable != string.Empty) 
					ModifyMasterVariable(modifierSecondaryVariable, entry.modifierSecondary); 
				if (modifierTertiaryVariable != null  && modifierTertiaryVariable != string.Empty) 
					ModifyMasterVariable(modifierTertiaryVariable, entry.modifierTertiary); 
				// An event with a Timekeeper special type assigns its value again, replacing
				// anything set by equipment or pets.
				if (modifierTypeVariable != null  && modifierTypeVariable != string.Empty) 
					ModifyMasterVariableSpecial(modifierTypeVariable);
			}
		}
		
		// Rainbow mode is turned on if any source gave a rainbow kill chance.
		if (game.masterPuckRainbowKillPercentage > 0f)
			player.rainbowMode = true;

		// Level rewards run after all item and event bonuses, so the level 22 grenade doubling and
		// level 20 rage setting act on the combined values.
		ApplyLevelModifiers ();
        

		// Example: with level 21 or higher, masterComboBaseMultiplier is 2 + 1 and this block
		// lowers it to 2. At lower levels it ends at 1 in these games.
		if (GameCore.core.gameType != GameType.Classic)
		{
            // Only the gold, case, boss, event and experience values are scaled; the combat values
            // stay as built.
            masterGoldModifier *= 0.5f;
            masterGoldModifierItems *= 0.5f;
            masterGoldModifierGoals *= 0.5f;	
            masterGoldModifierBosses *= 0.5f;
			masterGoldModifierCases *= 0.75f;
			masterComboBaseMultiplier--;
			// Bosses in these games get 66% of the combined boss life multiplier.
			masterBossLifeMultiplier *= 0.66f;
			masterCaseChanceMultiplier *= 0.66f;
			masterCaseItemLevelMultiplier *= 0.5f;
			masterEventDifficultyModifier *= 0.75f;
			masterExperienceMultiplier *= 0.67f;
		}
	}

	/// <summary>
	/// Adds to a master variable by its field name. Names not listed are ignored without any error,
	/// so a misspelled name in data has no effect.
	/// </summary>
	public void ModifyMasterVariable (string VariableName, float Amount)
	{
		// Only the names listed here can be changed from data. Some master fields, such as
		// masterRingChancePercentage, masterCaseChanceMultiplier, masterComboBaseMultiplier,
		// masterLightZapChance, masterBlimpJetChance and masterChargeMaximum, have no case. Every
		// case adds, so negative amounts lower a value and repeated sources stack.
		switch (VariableName)
		{
		case "masterLuckPercentage": masterLuckPercentage += Amount; break;
		case "masterGoldModifier": masterGoldModifier += Amount; break;
		case "masterGoldModifierItems": masterGoldModifierItems += Amount; break;
		case "masterGoldModifierGoals": masterGoldModifierGoals += Amount; break;
		case "masterRagePuckCount": masterRagePuckCount += Amount; break;
		case "masterRagePuckLoss": masterRagePuckLoss += Amount; break;
		case "masterRageHitLoss": masterRageHitLoss += Amount; break;
		case "masterRageGain": masterRageGain += Amount; break;
		case "masterRageEnragePercentage": masterRageEnragePercentage += Amount; break;
		case "masterStickRechargeRate": masterStickRechargeRate += Amount; break;
		case "masterStickCriticalPercentage": masterStickCriticalPercentage += Amount; break;
		case "masterStickCounterattackPercentage": masterStickCounterattackPercentage += Amount; break;
		case "masterStickPreemptivePercentage": masterStickPreemptivePercentage += Amount; break;
		case "masterStickAutoDamage": masterStickAutoDamage += Amount; break;
		case "masterStickDamage": masterStickDamage += Amount; break;
		case "masterStickAttackDelay": masterStickAttackDelay += Amount; break;
		case "masterPuckCriticalPercentage": masterPuckCriticalPercentage += Amount; break;
		case "masterPuckCriticalThreshold": masterPuckCriticalThreshold += Amount; break;
		case "masterPuckChargeModifier": masterPuckChargeModifier += Amount; break;
		case "masterPuckWeakSpotForgivnessPercentage": masterPuckWeakSpotForgivnessPercentage += Amount; break;
		case "masterPuckDecapitationPercentage": masterPuckDecapitationPercentage += Amount; break;
		case "masterPuckFoodModifier": masterPuckFoodModifier += Amount; break;
		case "masterPuckRainbowKillPercentage": masterPuckRainbowKillPercentage += Amount; break;
		case "masterPuckAttackDelay": masterPuckAttackDelay += Amount; break;
		case "masterComboTimer": masterComboTimer += Amount; break;
		case "masterDamageAvoidPercentage": masterDamageAvoidPercentage += Amount; break;
		case "masterDamageAvoidCriticalPercentage": masterDamageAvoidCriticalPercentage += Amount; break;
		case "masterEnemyMissPercentage": masterEnemyMissPercentage += Amount; break;
		case "masterSpecialCooldownModifier": masterSpecialCooldownModifier += Amount; break;
		case "masterSpecialRageRequirementModifier": masterSpecialRageRequirementModifier += Amount; break;
		case "masterSpecialRageCostModifier": masterSpecialRageCostModifier += Amount; break;
		case "masterToiletPaperExplosionPercentage": masterToiletPaperExplosionPercentage += Amount; break;
		case "masterDifficultyIncrement": masterDifficultyIncrement += Amount; break;
		case "masterSpeedIncrement": masterSpeedIncrement += Amount; break;
		case "masterDistanceMultiplier": masterDistanceMultiplier += Amount; break;
		case "masterBlimpChanceMultiplier": masterBlimpChanceMultiplier += Amount; break;
		case "masterMissedCratesReleaseItemPercentage": masterMissedCratesReleaseItemPercentage += Amount; break;
		case "masterMegaCriticalPercentage": masterMegaCriticalPercentage += Amount; break;
		case "masterRandomHealingPercentage": masterRandomHealingPercentage += Amount; break;
		case "masterEnemyExplosionPercentage": masterEnemyExplosionPercentage += Amount; break;
		case "masterLightChanceMultiplier": masterLightChanceMultiplier += Amount; break;
		case "masterLightDamageRadiusMultiplier": masterLightDamageRadiusMultiplier += Amount; break;
		case "masterLightDamage": masterLightDamage += Amount; break;
		case "masterSpecialTimerResetPercentage": masterSpecialTimerResetPercentage += Amount; break;
		case "masterStickAttackFiresWavePercentage": masterStickAttackFiresWavePercentage += Amount; break;
		case "masterBottleRageMultiplier": masterBottleRageMultiplier += Amount; break;
		case "masterKegDamage": masterKegDamage += Amount; break;
		case "masterMoneyDropPercentage": masterMoneyDropPercentage += Amount; break;
		case "masterPoisonImmunityPercentage": masterPoisonImmunityPercentage += Amount; break;
		case "masterStickAttackHitScreenPercentage": masterStickAttackHitScreenPercentage += Amount; break;
		case "masterShieldProtectionAmount": masterShieldProtectionAmount += Amount; break;
		case "masterMagicStickTimeMultiplier": masterMagicStickTimeMultiplier += Amount; break;
		case "masterWaveAttackDamage": masterWaveAttackDamage += Amount; break;
		case "masterBossDifficultySubtrationPercentage": masterBossDifficultySubtrationPercentage += Amount; break;
		case "masterGoldModifierBosses": masterGoldModifierBosses += Amount; break;
		case "masterBossLifeMultiplier": masterBossLifeMultiplier += Amount; break;
		case "masterCaseItemLevelMultiplier": masterCaseItemLevelMultiplier += Amount; break;
		case "masterEventDifficultyModifier": masterEventDifficultyModifier += Amount; break;
		case "masterWaveAttackDoubleDamagePercentage": masterWaveAttackDoubleDamagePercentage += Amount; break; 
		case "masterShieldDamage": masterShieldDamage += Amount; break;
		case "masterGoldModifierCases": masterGoldModifierCases += Amount; break;
		case "masterGrenadeDamage": masterGrenadeDamage += Amount; break;
		case "masterPoisonEnragePercentage": masterPoisonEnragePercentage += Amount; break;
		case "masterExperienceMultiplier": masterExperienceMultiplier += Amount; break;
		case "masterSpecialCooldownPercentageModifier": masterSpecialCooldownPercentageModifier += Amount; break;
		case "masterPuckMagicMisslePercentage": masterPuckMagicMisslePercentage += Amount; break;
		}
	}

	/// <summary>
	/// Pet and event abilities. Most of them add to the value and scale with petAbilityBoost.
	/// Timekeeper assigns the value instead, so it replaces any earlier value rather than stacking.
	/// </summary>
	public void ModifyMasterVariableSpecial (string ModifierType)
	{
		// Unknown or empty types match no case. Each case reads petAbilityBoost from the profile,
		// so one boost level raises every pet ability at once.
		switch (ModifierType)
		{
		// Example: petAbilityBoost 2 gives 0.03 + 0.0075 = 0.0375 added to the money drop chance.
		// Two Gambler pets would add it twice.
		case "specialGambler": masterMoneyDropPercentage += 0.03f + core.profile.upgrades.petAbilityBoost * 0.00375f; break; 
		case "specialMedic": masterPoisonImmunityPercentage += 0.70f + core.profile.upgrades.petAbilityBoost * 0.075f; break; 
		case "specialNinja": masterStickAttackHitScreenPercentage += 0.1f + core.profile.upgrades.petAbilityBoost * 0.01f; break; 
		// Bartender raises both the bottle rage factor and keg damage by a flat 1; the keg part
		// does not scale with the boost.
		case "specialBartender": masterBottleRageMultiplier += 0.25f + core.profile.upgrades.petAbilityBoost * 0.0375f; 
			masterKegDamage += 1f; break; 
		case "specialTrainer": masterStickAttackFiresWavePercentage += 0.175f + core.profile.upgrades.petAbilityBoost * 0.01875f; break; 
		// The only case here that assigns. With boost 0 the value is 0.115, whatever was there
		// before.
		case "specialTimekeeper": masterSpecialTimerResetPercentage = 0.115f + core.profile.upgrades.petAbilityBoost * 0.0125f; break; 
		case "specialElectrician": masterLightChanceMultiplier += 0.1f + core.profile.upgrades.petAbilityBoost * 0.01f; 
			masterLightDamageRadiusMultiplier += 0.25f + core.profile.upgrades.petAbilityBoost * 0.0375f;
			masterLightDamage += 1f; break; 
		case "specialPyro": masterEnemyExplosionPercentage += 0.025f + core.profile.upgrades.petAbilityBoost * 0.0025f; break; 
		case "specialFryCook": masterRandomHealingPercentage += 0.000775f + core.profile.upgrades.petAbilityBoost * 0.00003125f; break; 
		case "specialEquipmentManager": masterMegaCriticalPercentage += 0.125f + core.profile.upgrades.petAbilityBoost * 0.0125f; break; 
		case "specialJanitor": masterMissedCratesReleaseItemPercentage += 0.25f + core.profile.upgrades.petAbilityBoost * 0.0375f; break; 
		// Referee adds at least one extra second factor to the magic stick time and one extra
		// shield hit. Example: boost 0 makes the Ice item's 2 s become 2 × 2 = 4 s.
		case "specialReferee": masterMagicStickTimeMultiplier += 1f + core.profile.upgrades.petAbilityBoost * 0.125f; 
			masterShieldProtectionAmount += 1f; break; 
		}
	}

	/// <summary>
	/// This assigns masterSpecialTimerResetPercentage, so it overwrites any Timekeeper bonus
	/// applied before it, and a later Timekeeper overwrites this value.
	/// </summary>
	public void ApplyPuzzleBoxEffect()
	{
		// A small share of many pet abilities at once. All but the timer reset are added, so they
		// stack with pets and equipment.
		masterMoneyDropPercentage += 0.0075f;
		masterStickAttackHitScreenPercentage += 0.025f;
		masterStickAttackFiresWavePercentage += 0.04f;
		// Assigned, not added; see the summary above.
		masterSpecialTimerResetPercentage = 0.025f;
		masterEnemyExplosionPercentage += 0.0125f;
		masterMegaCriticalPercentage += 0.04f;
		masterMissedCratesReleaseItemPercentage += 0.125f;
		masterToiletPaperExplosionPercentage += 0.02f;
		masterPuckRainbowKillPercentage += 0.015f;
		masterPuckFoodModifier += 0.0075f;
		masterPuckDecapitationPercentage += 0.02f;
	}

	/// <summary>
	/// Adds the rewards of the player's new level.
	/// </summary>
	public void ApplyLevelModifiers(){
		// Thresholds build on each other: a player at level 12 gets every reward from 4 through
		// 12, applied again from scratch each run. Level 26 has no reward.
		float level = GameCore.core.profile.level;
		// Levels 4 and 16 each add 0.015, so at 16 and above the stick recharges 0.03 faster.
		if (level >= 4f) masterStickRechargeRate += 0.015f;
		// Not set by ApplyEquipment's data path; only reaching level 5 turns item grabbing on.
		if (level >= 5f) masterAllowItemGrab = true;
		if (level >= 6f) masterRageGain += 0.05f;
		if (level >= 7f) masterGoldModifier += 0.05f;
		if (level >= 8f) {
			masterStickCounterattackPercentage += 0.15f;
			masterLuckPercentage += 0.02f;
		}
		// Levels 9 and 18 each take 0.05 off, so a level 18 player's special cooldowns are 90% of
		// their base.
		if (level >= 9f) masterSpecialCooldownPercentageModifier -= 0.05f;
		// Allows a second charge tier, which unlocks double charged shots and the second charge
		// effect in Update.
		if (level >= 10f) masterChargeMaximum = 2f;
		if (level >= 11f) masterStickPreemptivePercentage += 0.05f;
		// Level 20 later sets this to zero, overriding the halving.
		if (level >= 12f) masterRagePuckLoss *= 0.5f;
		if (level >= 13f) masterWaveAttackDoubleDamagePercentage += 0.25f;
		if (level >= 14f) masterGoldModifierBosses += 0.15f;

		// Example: 0.5 minus 0.075 gives 0.425 rage lost per hit, unless equipment lowered it
		// further; the floor at the end stops it going below zero.
		if (level >= 15f) masterRageHitLoss -= 0.075f;
		if (level >= 16f) {
			masterStickRechargeRate += 0.015f;
			masterRageGain += 0.05f;
		}
		// Assigned, so it replaces the 0 baseline and gives the shield burst its damage.
		if (level >= 17f) masterShieldDamage = 2f;
		if (level >= 18f) {
			masterSpecialCooldownPercentageModifier -= 0.05f;
			masterStickPreemptivePercentage += 0.05f;
		}
		if (level >= 19f) {
			masterGoldModifier += 0.15f;
			// Assigned, so this is the transmute chance whatever came before.
			masterTransmutePercentage = 0.075f;
		}
		// From level 20, missing too many pucks costs no rage, though ResetCombo still runs.
		if (level >= 20f) masterRagePuckLoss = 0f;
		// Offsets the non-Classic decrement that comes later in ApplyEquipment.
		if (level >= 21f) masterComboBaseMultiplier++;
		if (level >= 22f){
			// Example: 3 doubles to 6, or to 8 if equipment had already added 1.
			masterGrenadeDamage *= 2f;
			masterGoldModifierBosses += 0.1f;
		}
		if (level >= 23f) masterPoisonEnragePercentage = 1f;
		if (level >= 24f) masterGoldModifierCases += 0.25f;
		if (level >= 25f) masterCaseChanceMultiplier += 0.09f;
		// Double-charged shots then use a factor of 3 instead of 2.
		if (level >= 27f) masterChargedShotMultiplier = 3f;
		if (level >= 28f) masterCaseItemLevelMultiplier += 0.15f;

		// Minimums.
		if (masterRageHitLoss < 0f) masterRageHitLoss = 0f;
	}

	/// <summary>
	/// Order within a frame: debug input, the rage penalty check, then (only if the game is live
	/// and not paused) charging, touch input, timers, mode logic and spawns, and finally ground
	/// speed.
	/// </summary>
	void Update () 
	{
        #region Temporary Framerate Monitoring.
		// Uses GameCore's own unscaled delta, so this smoothed value keeps updating while paused.
		// PeriodicUpdate blends in scaled samples as well.
		frameRateDeltaTime += (GameCore.core.timeScaleIndependentUpdate.deltaTime - frameRateDeltaTime) * 0.1f;
		// Example: a smoothed delta of 0.02 gives 50 frames per second.
		frameRate = 1/frameRateDeltaTime;
        #endregion
        #region Testing Backdoors
		// GetKeyDown: a held Escape toggles pause once.
		if (Input.GetKeyDown(KeyCode.Escape))
			Pause ();
		// Each key presses its special button only when the button reports itself usable, the same
		// check used for touch.
		if (Input.GetKeyDown(KeyCode.Alpha4) && specialButtons[0].button.interactable)
			specialButtons[0].ButtonPressed();
		if (Input.GetKeyDown(KeyCode.Alpha3) && specialButtons[1].button.interactable)
			specialButtons[1].ButtonPressed();
		if (Input.GetKeyDown(KeyCode.Alpha2) && specialButtons[2].button.interactable)
			specialButtons[2].ButtonPressed();
		if (Input.GetKeyDown(KeyCode.Alpha1) && specialButtons[3].button.interactable)
			specialButtons[3].ButtonPressed();
		// Uses the saved item through the item button, with the same interactable check.
		if (Input.GetKeyDown(KeyCode.BackQuote) && itemButton.button.interactable)
			itemButton.ButtonPressed();		
		if (Input.GetKeyDown(KeyCode.W) && gameMode == GameMode.Choice)
			UpArrow ();
		if (Input.GetKeyDown(KeyCode.S) && gameMode == GameMode.Choice)
			DownArrow ();
	#endregion
		// Rage is lost only on the frame the miss streak grows past masterRagePuckCount, not on
		// every frame while the streak stays high.
		if (puckMissCounter > masterRagePuckCount && puckMissCounter > puckMissCounterLast)
		{
            // Rage loss and combo reset happen together, so a miss streak also pays out and clears
            // the current combo.
            RemoveRage(masterRagePuckLoss);
			ResetCombo();
		}
	// This must be updated after the check above, or the same miss would be charged again on the
	// next frame.
	puckMissCounterLast = puckMissCounter;

		// The gameplay block below runs only while alive and not paused; ground speed is still set
		// after it.
		if (!gameOver && !player.dying && !paused)
		{
			// Charging only works while puckStart is set by a touch or click that began in the
			// left zone.
			if (puckStart)
			{
				// Smoothed delta keeps the charge from jumping on a single slow frame.
				puckTime += Time.smoothDeltaTime;
				// 2.5 -> 1.4 is charge time. Anything faster is undesirable.
				float maxChargeTime = 2.5f - masterPuckChargeModifier - (player.EnforcerMode > 0f ? 0.175f : 0f);
				// Uses the same reductions as the full charge time, so a quicker charge also
				// starts its sound and particles sooner.
				float chargeDelayTime = 0.6f - masterPuckChargeModifier - (player.EnforcerMode > 0f ? 0.175f : 0f);
				// Example: 1.25 s held with no modifiers gives 0.5, tier 0; 2.5 s gives 1, tier 1.
				chargeLevel = puckTime/maxChargeTime;
				// Capping at the maximum also stops the tier from rising past it.
				if (chargeLevel > masterChargeMaximum)
					chargeLevel = masterChargeMaximum;

				// Aim follows the finger that started the charge. If there is no touch, the mouse
				// is used while Fire1 is held; otherwise the last tempPoint is kept.
				if (Input.touchCount > 0 && Input.GetTouch(0).fingerId == puckFinger[0]) 
					tempPoint = myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
				else
				{
				// Only while Fire1 is held, so a released button keeps the last aim point.
				if (Input.GetButton(stringFire1))
						tempPoint = myCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
				}
				// Arrow runs from where the gesture began to the current aim point.
				player.RotateArrow(fingerStartPosition[0], tempPoint);
				// A charge tier starts once puckTime passes the delay plus one full charge time
				// per tier already reached. Example: with no modifiers, tier 1 starts at 0.6 s and
				// tier 2 at 0.6 + 2.5 = 3.1 s, but only if masterChargeMaximum is 2.
				if (chargeLevel != masterChargeMaximum && puckTime > chargeDelayTime + maxChargeTime * Mathf.Floor(chargeLevel))
				{
					// Playing the sound only when it is not already playing keeps it from
					// restarting each frame.
					if (!chargeSound.isPlaying)
						chargeSound.Play();
					// Example: 1.6 s held with no modifiers gives (1.6 − 0.6) × 30 = 30 particles
					// per second, growing until the tier is reached.
					puckChargeParticles.emissionRate = (puckTime - chargeDelayTime) * 30f;
				}
				else
				{
					// Fires once, on the frame the integer part of the charge level changes, so
					// the "done" effect and sound are not repeated every frame.
					if (Mathf.Floor(chargeLevel) != Mathf.Floor(lastChargeLevel))
					{
						// A first tier shows the first done effect; a second tier, possible only
						// from level 10, shows the second.
						if(chargeLevel < 2f) puckChargeParticlesDone.SetActive(true);
						else puckChargeParticlesDone2.SetActive(true);
						GameCore.core.PlaySound("Lazer");
					}
				}
				// Stored every charging frame, so the next frame can compare tiers.
				lastChargeLevel = chargeLevel;
			}
			// Touch Controls
			if (Input.touchCount > 0)
			{
				// Only touch 0 can begin a puck. Touch 0 can also begin a choice when it lands
				// outside the puck conditions.
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					// Screen position is turned into world space so it can be tested against the
					// 2D touch zones.
					tempPoint = myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
					// Requires the attack cooldown to be over, the touch to be inside the left
					// zone, and the Go signal to have happened.
					if (attackTimer <= 0 && TouchZoneLeft.OverlapPoint(tempPoint) && attackEnabled)
					{
						// Charging begins next frame in the block above, using this start point
						// and finger.
						puckStart = true;
						fingerStartPosition[0] = tempPoint;
						puckFinger[0] = Input.GetTouch(0).fingerId;
						// Shows the player's ready pose while charging.
						player.animator.SetTrigger("Prone");
					}
					else
					{
						// If the puck conditions fail, the same touch may instead begin a choice,
						// but only in Choice or Tutorial mode and only inside the choice zone.
						if (gameMode == GameMode.Choice || gameMode == GameMode.Tutorial)
						{
							if (TouchZoneChoice.OverlapPoint(tempPoint))
							{
								choiceStart = true;
								fingerStartPosition[0] = tempPoint;
								puckFinger[0] = Input.GetTouch(0).fingerId;
							}
						}
					}
				}
				else
				{
					// A lift is read only for touch 0 here; the second touch is handled in the
					// block below.
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						// Only the finger that began the puck or choice gesture ends it, so a
						// second finger lifting does nothing here.
						if (Input.GetTouch(0).fingerId == puckFinger[0])
						{
							// The throw uses where the finger lifted as the end point and allows
							// the invert-Y setting.
							if (puckStart)
								ThrowPuck(fingerStartPosition[0], 
								          myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0)),
								          true,
								          false);
							else
							{
							    // A finger that began a choice swipe hands its start and end
							    // points to ChoiceMade for reading.
							    if (choiceStart)
								ChoiceMade(fingerStartPosition[0], 
								           myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0)));
							}
						}
					}
				}
			}
			// The second touch can only make a choice gesture; pucks are started by touch 0 only.
			if (Input.touchCount > 1)
			{
				// A second finger can begin a choice while the first is charging a puck.
				if (Input.GetTouch(1).phase == TouchPhase.Began)
				{
					tempPoint = myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 0));
					if (gameMode == GameMode.Choice || gameMode == GameMode.Tutorial)
					{
						if (TouchZoneChoice.OverlapPoint(tempPoint) )
						{
							choiceStart = true;
							fingerStartPosition[1] = tempPoint;
							puckFinger[1] = Input.GetTouch(1).fingerId;
						}
					}
				}
				else
				{
					if (Input.GetTouch(1).phase == TouchPhase.Ended)
					{
						// The second finger's lift counts only if it is the one that began the
						// choice and the choice is still open.
						if (Input.GetTouch(1).fingerId == puckFinger[1] && choiceStart)
							ChoiceMade(fingerStartPosition[1], 
							           myCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 0)));
					}
				}
			}
            #region Attack Timer
			// Decreases only while the game runs, so pause time does not shorten cooldowns.
			if (attackTimer > 0)
			{
				attackTimer -= Time.deltaTime;
			}
            #endregion
            // Counts down in every mode; when it expires SetNewMode picks the next mode.
            gameModeTimer -= Time.deltaTime;

			// A switch can happen on the same frame the timer crosses zero, before this frame's
			// mode logic runs.
			if (gameModeTimer <= 0)
			{
                SetNewMode();
			}
			// Only live, unpaused time is counted; it is sent to analytics at game over.
			gameTime += Time.deltaTime; 
			// Only Normal mode has per-frame logic here. The other modes are driven by coroutines
			// and timers.
			switch(gameMode)
			{
			case GameMode.Normal:
				NormalMode();
				break;
			case GameMode.Scripted:
				break;
			case GameMode.Projectiles:
				break;
			case GameMode.Choice:
				break;
			case GameMode.Boss:
				break;
			case GameMode.Tutorial:
				break;
			}

			switch(gameMode)
			{
			case GameMode.Normal:case GameMode.Scripted:case GameMode.Projectiles:case GameMode.Award:
				// Chance per frame scales with difficulty * deltaTime * speed, so spawn rate stays
				// stable across frame rates. A larger multiplier shrinks the random range and
				// makes lights more likely.
				if (UnityEngine.Random.Range(0f, 15.625f / masterLightChanceMultiplier) < difficulty * Time.deltaTime * speed)
					InstantiateLight();
				
				// Same pattern as lights, with a wider base range of 22.75, so blimps are rarer at
				// the same multiplier.
				if (UnityEngine.Random.Range(0f, 22.75f / masterBlimpChanceMultiplier) < difficulty * Time.deltaTime * speed)
					InstantiateBlimp();
				// Choice, Boss and Tutorial modes spawn no lights or blimps.
				break;
			}

			// Boss fights advance distance more slowly by masterBossSpeedModifier (0.75 by
			// default).
			if (gameMode == GameMode.Boss)
				distance += speed * masterDistanceMultiplier * Time.deltaTime * masterBossSpeedModifier;
			else
				distance += speed * masterDistanceMultiplier * Time.deltaTime;
		}
		// Runs every frame, even paused or after game over, so the ground surface always matches
		// the current speed.
		groundEffector.speed = -10f * speed;
	}

	/// <summary>
	/// An endless loop started once in Awake. It stops only when this object is destroyed or
	/// disabled.
	/// </summary>
	public IEnumerator PeriodicUpdate ()
	{
		// A local cached wait, created once for this loop.
		WaitForSeconds wait = new WaitForSeconds(0.1f);
		// The combo check, frame-rate sample and healing roll all happen once per tick.
		while (true)
		{
			// This runs every 0.1 s, so the default masterComboTimer of 25 resets the combo after
			// about 2.5 s with no ApplyCombo call.
			if (comboCounter++ > masterComboTimer)
				ResetCombo();
            #region Temporary FrameRate Monitoring
			// This uses Time.deltaTime, so the frame-rate average is skewed while time is scaled;
			// samples are taken only when timeScale is 1.
			frameRateDeltaTime += (Time.deltaTime - frameRateDeltaTime) * 0.1f;
			// Unlike Update, this blends in scaled deltas, so the tracked frame rate reflects
			// gameplay frames.
			frameRate = 1/frameRateDeltaTime;
			// Min, max and average are only collected at normal time scale; pauses, swirls and
			// potions that change timeScale are left out.
			if (Time.timeScale == 1f)
			{
				if (frameRate > frameRateMax) frameRateMax = frameRate;
				if (frameRate < frameRateMin) frameRateMin = frameRate;
				frameRateAvgTotal += frameRate;
				frameRateAvgCount++;
			}
            #endregion

            // Example: a chance of 0.000775 per tick, about 10 ticks per second, gives an expected
            // 0.78 heals per 100 s.
            if (gameMode != GameMode.Tutorial && gameMode != GameMode.Scripted && UnityEngine.Random.Range(0f, 1f) < masterRandomHealingPercentage)
            {
                // Uses the pet's position, so this needs the player's pet object whenever the
                // chance is above zero.
                InstantiateItem(player.pet.transform.position + new Vector3(0.25f, 0.25f, 0f), CrateItem.Pretzel, 7f, 14f);
                DisplayController.display.FlashSpecial("Delicious!", 0f, 3.5f);
            }
			// Waits in scaled time, so these ticks stop while the game is paused.
			yield return wait;

		}
	}

	/// <summary>
	/// Determines next upcoming mode in various game modes.
	/// </summary>
	public void SetNewMode()
	{
        // An unanswered choice is scored as a failure before the fallback below gives 21 s of
        // Normal play.
        if (gameMode == GameMode.Choice)
            ChoiceNotMade();
		// Only Normal mode picks a new event; any other mode returns to Normal through the
		// fallback.
		if(gameMode == GameMode.Normal)
		{
			// Rolled before the boss check, but only used if no boss starts.
			float rnd = UnityEngine.Random.Range(0f, 1f);

			// A boss check takes priority and, if it fires, leaves the mode as the boss flow set
			// it.
			if (BossManager.bossManager.BossCheck()) return;
			// 40% of Normal timeouts open a choice.
			if (rnd < (0.4f)) { Choice(); return; }
			// This subtracts 0.43 after a 0.4 test, so a 0.03 band falls through to plain Normal.
			// The storm bands cover rnd up to 0.83; above that the mode stays Normal.
			rnd -= (0.43f);
			// Example: rnd 0.6 becomes 0.17 here, fails this test, drops to 0.07 and starts a
			// bottle storm.
			if (rnd < (0.1f)) { StartCoroutine(CrateStorm(3)); return; }
			rnd -= (0.1f);
			// Integer range 5 to 9 excludes 9, so 5 to 8 bottles.
			if (rnd < (0.1f)) { StartCoroutine(BottleStorm(UnityEngine.Random.Range(5, 9), false)); return; }
			rnd -= (0.1f);
			// Storms set Scripted mode and extend the timer, so the next SetNewMode comes after
			// the storm.
			if (rnd < (0.1f)) { StartCoroutine(KegStorm(6, false)); return; }
			rnd -= (0.1f);
			// Integer range gives 4 to 7 enemies.
			if (rnd < (0.1f)) { StartCoroutine(EnemyStorm(UnityEngine.Random.Range(4, 8), false)); return; }
		}
		// Fallback for any mode other than Normal, or when no Normal branch returns: 21 seconds of
		// Normal play.
		gameMode = GameMode.Normal;
		// Every storm, choice failure and expired scripted phase eventually lands here for 21 s of
		// Normal play.
		gameModeTimer = 21f;
		// Called on every return to plain Normal play.
		BossManager.bossManager.GoalieAppear();
	}

	/// <summary>
	/// Runs every live, unpaused frame in Normal mode: it spawns enemies and projectiles, then
	/// raises difficulty and speed.
	/// </summary>
	private void NormalMode()
	{
		// Both counters only advance in Normal mode, so storms and choices pause the forced
		// spawns.
		lastProjectile += Time.deltaTime;
		lastEnemy += Time.deltaTime;
		// Enemies spawn either at random, scaled by difficulty, or always after 5/speed seconds
		// without one.
		if (UnityEngine.Random.Range(0f, 1f) < difficulty * Time.deltaTime * speed || lastEnemy > 5f/speed)
		{
			// Reset on both the random spawn and the forced one.
			lastEnemy = 0f;
			// 27.5% of spawns are slashers: about 3% of all spawns are hard slashers, about 2.7%
			// fast slashers, and the rest regular. The remaining 72.5% are punchers, an eighth of
			// them hard.
			if (UnityEngine.Random.Range(0f, 1f) < 0.275f) 
			{
				// Separate rolls: the fast slasher test only runs when the hard slasher test
				// fails.
				if (UnityEngine.Random.Range(0f, 1f) < 0.110f)
					InstantiateHardSlasher();
				else if (UnityEngine.Random.Range(0f, 1f) < 0.110f)
					InstantiateFastSlasher();
				else
					InstantiateSlasher();
			}
			else 
			{
				// Example: about 9% of all spawns are hard punchers.
				if (UnityEngine.Random.Range(0f, 1f) < 0.125f) 
					InstantiateHardPuncher();
				else
					InstantiatePuncher();
			}
		}
		// Per-frame chance scales like the enemy roll, but with a range of 3 instead of 1, so
		// bottles come about a third as often.
		if (UnityEngine.Random.Range(0f, 3f) < difficulty *  Time.deltaTime * speed)
			ThrowBottle (0.125f);
		
		// Range 9.5 makes crates about 0.32 times as common as bottles.
		if (UnityEngine.Random.Range(0f, 9.5f) < difficulty *  Time.deltaTime * speed)
			ThrowCrate ();
		
		// Range 20 makes kegs about 0.15 times as common as bottles.
		if (UnityEngine.Random.Range(0f, 20f) < difficulty *  Time.deltaTime * speed)
			ThrowKeg ();
		
		// Ensures some projectile appears at least every 15/speed seconds. Every Throw method
		// resets lastProjectile.
		if (lastProjectile > 15/speed)
		{
			// A forced projectile is a crate 20% of the time and otherwise a bottle.
			if (UnityEngine.Random.Range(0f, 1f) < 0.2f)
				ThrowCrate ();
			else
				ThrowBottle (0.125f);
		}

		// Difficulty and speed stop growing once the game is over.
		if (!gameOver)
		{
			// Example: Classic adds 0.00158 per second, about 0.095 per minute of Normal play.
			difficulty += masterDifficultyIncrement * Time.deltaTime;
			// Below speed 1 growth is proportional (exponential); at 1 and above it becomes
			// linear.
			if (speed < 1f) 
				speed += masterSpeedIncrement * speed * Time.deltaTime;
			else
				speed += (masterSpeedIncrement) * Time.deltaTime;
		}
	}

	/// <summary>
	/// Opens a choice window: picks the required direction, resets and starts both arrow
	/// animations, and shows the arrows.
	/// </summary>
	private void Choice ()
	{
		// Only Choice or Tutorial mode accepts swipes, so this opens the window.
		gameMode = GameMode.Choice;
		// The choice window shrinks as speed rises. Example: at speed 1 the player has 4.75 s.
		gameModeTimer = 4.75f / speed;
		// Random.Range with int bounds excludes the max, so the result is -1, 0 or 1.
		choiceMode = UnityEngine.Random.Range(-1,2);
		// Resets every effect before restarting, so effects left from the previous choice do not
		// carry over.
		choiceText.GetComponent<ButtonEffect>().Reset();
		upArrow.GetComponent<ButtonEffect>().Reset();
		downArrow.GetComponent<ButtonEffect>().Reset();
		
		// Both arrows animate by default; the chosen one is then stopped in place below.
		upArrow.GetComponent<ButtonEffect>().StartAll();
		downArrow.GetComponent<ButtonEffect>().StartAll();
		
		// Shows the container; HideChoiceArrows reactivated its children after the previous
		// choice.
		choiceArrows.SetActive(true);
		// The arrow that is held highlighted and stopped marks the required direction; in mode 0
		// both keep animating.
		if (choiceMode == -1)
		{
			upArrow.GetComponent<ButtonEffect>().ResetOn();
			upArrow.GetComponent<ButtonEffect>().Stop();
		}
		if (choiceMode == 1)
		{
			downArrow.GetComponent<ButtonEffect>().ResetOn();
			downArrow.GetComponent<ButtonEffect>().Stop();
		}
	}

    /// <summary>
    /// Clean-up after a choice ends, either made or missed.
    /// </summary>
    private IEnumerator HideChoiceArrows()
    {
        // Waits long enough for the 2.5 s arrow fade to end first.
        yield return wait2_75;
        
            // Children that were turned off during the choice are turned back on under the hidden
            // container, ready for the next Choice call.
            choiceText.SetActive(true);
            upArrow.SetActive(true);
            downArrow.SetActive(true);
       
        // Hiding the container last keeps the reactivated children from being seen.
        choiceArrows.SetActive(false);
    }

    /// <summary>
    /// Called when the choice was not selected in time.
    /// </summary>
	public void ChoiceNotMade()
	{
		// Both arrows stop in red and fade, since neither direction was chosen.
		downArrow.GetComponent<ButtonEffect>().Stop(Color.red);
		upArrow.GetComponent<ButtonEffect>().Stop(Color.red);
		upArrow.GetComponent<FadeInOut>().FadeOut(0.25f, 2.5f, true);
		downArrow.GetComponent<FadeInOut>().FadeOut(0.25f, 2.5f, true);
		// Clears the arrows once their fade is done.
		StartCoroutine(HideChoiceArrows());
		GameCore.core.PlaySound("Buzzer");
		GameCore.core.FlashForeground(0f, 0.2f, Color.red, 0.25f);
		// Hiding the prompt also closes the window, since ChoiceMade requires choiceText to be
		// active.
		choiceText.SetActive(false);
		// A missed choice always gives the harmful wall, placed by the required direction.
		ChoiceWall(false, 0f, choiceMode);
	}

    /// <summary>
    /// Gesture made by player.
    /// </summary>
	public void UpArrow ()
	{
		// Passes 1, the same value an upward swipe gives; ChoiceMade compares it with choiceMode.
		ChoiceMade(1f);
	}

    /// <summary>
    /// Gesture made by player.
    /// </summary>
	public void DownArrow ()
	{
		// Passes −1, the same value a downward swipe gives.
		ChoiceMade(-1f);
	}

	/// <summary>
	/// The wall is shifted by 1.15 units per ChoiceMode step to block the side that was not chosen.
	/// </summary>
	private void ChoiceWall (bool Success, float Direction, float ChoiceMode)
	{
		// Spawns the side wall that follows a choice. Its collider shift, tag, layer and draw
		// order depend on the outcome.
		GameObject wall;
		// Glass and tire walls are equally likely.
		if (UnityEngine.Random.Range (0f, 1f) < 0.5f) 
			wall = Instantiate(glass);
		else 
			wall = Instantiate(tires);   
		
		// Starts at the shared offscreen point.
		wall.transform.position = offscreen;
		Collider2D tempCollider = wall.GetComponent<Projectile>().physicsCollider;
		// Example: ChoiceMode −1 moves the collider 1.15 units down and 1 moves it 1.15 up; mode 0
		// leaves it centered.
		tempCollider.offset = new Vector2(tempCollider.offset.x, tempCollider.offset.y + ChoiceMode * 1.15f);
		// A successful wall is turned harmless by changing its tag and layer; a failed one stays
		// dangerous and is logged.
		if (Success)
		{
            // A successful choice makes the wall harmless scenery.
            wall.tag = "Untagged"; // Prevents scoring off wall.
            wall.layer = 9; // Prevents wall from colliding with things like Kegs.
		}
		else
			googleAnalytics.LogEvent("Attack", "Use", "ChoiceMissed", 1);
		
		// With choiceMode 0 a successful wall is drawn in front of or behind other sprites by the
		// chosen direction; a failed one keeps the prefab's order.
		if (ChoiceMode == 0f)
		{
			if (Success)
				wall.GetComponent<SpriteRenderer>().sortingOrder = 100 * (int)Direction;
		}
		// With a set direction, draw order always follows choiceMode, ±100.
		if (ChoiceMode != 0f)
			wall.GetComponent<SpriteRenderer>().sortingOrder = 100 * (int)ChoiceMode;
	}

    /// <summary>
    /// The interpreter method for the choice function.
    /// </summary>
	public void ChoiceMade (Vector2 Start, Vector2 End)
	{
		// Cleared first, so any lift ends the gesture even when the swipe is too short to count.
		choiceStart = false;
		// The vertical swipe must exceed 1 world unit; a shorter one leaves choiceStart cleared
		// and no choice made.
		if(Start.y > End.y && (Start.y - End.y) > 1f)
		{
			ChoiceMade(-1f);
		}
		else
		{
			// Upward swipes in world space give 1; equal or short swipes give nothing.
			if(Start.y < End.y && (End.y - Start.y) > 1f)
			{
				ChoiceMade(1f);
			}
		}
	}

    /// <summary>
    /// Method fired when Final decision of Up or Down is made.
    /// </summary>
	private void ChoiceMade(float Direction){
        // Also requires choiceText to be active, so a second gesture after a choice is ignored.
        if ((gameMode == GameMode.Choice || gameMode == GameMode.Tutorial) && !paused && choiceText.activeInHierarchy)
        {
            // Success or Failure.
            bool Success = Direction == choiceMode || choiceMode == 0f;

            // Sound and screen flash mark the result before the arrows are updated.
            if (!Success)
            {
                GameCore.core.PlaySound("Buzzer");
                GameCore.core.FlashForeground(0f, 0.2f, Color.red, 0.3f);
            }
            else
            {
                GameCore.core.PlaySound("Correct");
                GameCore.core.FlashForeground(0f, 0.2f, Color.white, 0.3f);
            }
            // Hiding the prompt makes ChoiceMade ignore any further gesture for this choice.
            choiceText.SetActive(false);
            // Freeze Resulting Arrow and Start fade.
            if (Direction == -1f)
            {
                // Only the chosen arrow stays, colored green or red by the result, then pulses and
                // fades.
                upArrow.SetActive(false);
                if (!Success) downArrow.GetComponent<ButtonEffect>().Stop(GameCore.colorLesserRed);
                else downArrow.GetComponent<ButtonEffect>().Stop(GameCore.colorMediumGreen);
                // Pulses the chosen arrow before its fade.
                downArrow.GetComponent<Animator>().SetTrigger("Pulse");
                downArrow.GetComponent<FadeInOut>().FadeOut(0.25f, 2.5f, true);
            }
            if (Direction == 1f)
            {
                downArrow.SetActive(false);
                if (!Success) upArrow.GetComponent<ButtonEffect>().Stop(GameCore.colorLesserRed);
                else upArrow.GetComponent<ButtonEffect>().Stop(GameCore.colorMediumGreen);
                upArrow.GetComponent<Animator>().SetTrigger("Pulse");
                upArrow.GetComponent<FadeInOut>().FadeOut(0.25f, 2.5f, true);
            }
            // Turns the children back on once the fade is done.
            StartCoroutine(HideChoiceArrows());

            // Spawn Side Wall Which Could either be glass or tires.
            ChoiceWall(Success, Direction, choiceMode);

            // Background Transition Between Urban and Factory.
            BackgroundController.background.TurnCorner(Direction);
           	
			// Direction is logged as −1 or 1.
			googleAnalytics.LogEvent("Attack", "Use", "ChoiceMade", (long)Direction);
            // The tutorial only signals the trigger and skips rewards and storms.
            if (gameMode == GameMode.Tutorial)
            {
                tutorialTrigger = true;
                return;
            }
			// Only success rolls an outcome; failure gives a short quiet spell instead.
			if(Success){
                // Luck shifts the roll down. Example: luck 0.2 gives a value in 0 to 0.9, making
                // the earlier, good outcomes more likely.
                float rnd = UnityEngine.Random.Range(masterLuckPercentage * 0.5f, 1f) - masterLuckPercentage * 0.5f;
                // Bands in order: 0.11 crate storm, 0.16 money, 0.06 life, 0.01 speed, then 0.07
                // each for speed with kegs, enemies or tires, then 0.09 each for five hostile
                // events, adding up to 1. Example: rnd 0.30 leaves 0.19, fails money, leaves 0.03
                // and gives LifeStorm(2).
                if (rnd < 0.11f)
                {
                    GameCore.core.PlaySound("Clap");
                    // Five crates, spaced 1/speed apart.
                    StartCoroutine(CrateStorm(5));
                }
                else
                {
                    rnd -= (0.11f);
                    if (rnd < 0.16f)
                    {
                        GameCore.core.PlaySound("Clap");
                        // Gold drops; luck moves the roll inside MoneyStorm too.
                        StartCoroutine(MoneyStorm());
                    }
                    else
                    {
                        rnd -= (0.16f);
                        if (rnd < 0.06f)
                        {
                            GameCore.core.PlaySound("Clap");
                            // Two drops from the life-only table.
                            StartCoroutine(LifeStorm(2));
                        }
                        else
                        {
                            rnd -= (0.06f);
                            if (rnd < 0.01f)
                            {
                                // Speed item alone; the next three bands pair it with a storm.
                                StartCoroutine(SpeedStorm());
                            }
                            else
                            {
                                rnd -= (0.01f);
                                if (rnd < 0.07f)
                                {
                                    // Both coroutines run at once; each extends gameModeTimer to
                                    // whichever is longer.
                                    StartCoroutine(SpeedStorm());
                                    StartCoroutine(KegStorm(8, false));
                                }
                                else
                                {
                                    rnd -= (0.07f);
                                    if (rnd < 0.07f)
                                    {
                                        StartCoroutine(SpeedStorm());
                                        StartCoroutine(EnemyStorm(11, false));
                                    }
                                    else
                                    {
                                        rnd -= (0.07f);
                                        if (rnd < 0.07f)
                                        {
                                            StartCoroutine(SpeedStorm());
                                            StartCoroutine(TireStorm(7));
                                        }
                                        else
                                        {
                                            rnd -= (0.07f);
                                            if (rnd < 0.09f)
                                            {
                                                // The five hostile events scale their counts by
                                                // masterEventDifficultyModifier and pass LifeChance,
                                                // which gives a 40% chance plus luck of a life drop.
                                                GameCore.core.FlashForeground(0f, 0.3f, Color.red, 0.3f);
                                                GameCore.core.PlaySound("Boo");
                                                DisplayController.display.FlashSpecial("Angry Mob!", 0f, 2.5f);
                                                // Example: non-Classic games use 0.75, so (int)(13 ×
                                                // 0.75) gives 9 enemies instead of 13.
                                                StartCoroutine(EnemyStorm((int)(13f * masterEventDifficultyModifier), true));
                                            }
                                            else
                                            {
                                                rnd -= (0.09f);
                                                if (rnd < 0.09f)
                                                {
                                                    GameCore.core.FlashForeground(0f, 0.3f, Color.red, 0.3f);
                                                    GameCore.core.PlaySound("Boo");
                                                    DisplayController.display.FlashSpecial("Keg Wave!", 0f, 2.5f);
                                                    StartCoroutine(KegStorm((int)(12f * masterEventDifficultyModifier), true));
                                                }
                                                else
                                                {
                                                    rnd -= (0.09f);
                                                    if (rnd < 0.09f)
                                                    {
                                                        GameCore.core.FlashForeground(0f, 0.3f, Color.red, 0.3f);
                                                        GameCore.core.PlaySound("Boo");
                                                        DisplayController.display.FlashSpecial("Bottle Storm!", 0f, 2.5f);
                                                        StartCoroutine(BottleStorm((int)(13f * masterEventDifficultyModifier), true));
                                                    }	
                                                    else
                                                    {
                                                        rnd -= (0.09f);
                                                        if (rnd < 0.09f)
                                                        {
                                                            GameCore.core.FlashForeground(0f, 0.3f, Color.red, 0.3f);
                                                            GameCore.core.PlaySound("Boo");
                                                            DisplayController.display.FlashSpecial("Beer Tsunami!", 0f, 2.5f);
                                                            // Only the bottle half has the life chance; the keg
                                                            // half passes false.
                                                            StartCoroutine(BottleStorm((int)(8f * masterEventDifficultyModifier), true));
                                                            // BottleStorm sets the timer to zero when it
                                                            // finishes, so this keg wave can still be throwing
                                                            // when SetNewMode returns to Normal.
                                                            StartCoroutine(KegStorm((int)(6 * masterEventDifficultyModifier), false));
                                                        }
                                                        else
                                                        {
                                                            rnd -= (0.09f);
                                                            if (rnd < 0.09f)
                                                            {
                                                                GameCore.core.FlashForeground(0f, 0.3f, Color.red, 0.3f);
                                                                GameCore.core.PlaySound("Boo");
                                                                DisplayController.display.FlashSpecial("Double Trouble!", 0f, 2.5f);	
                                                                StartCoroutine(EnemyStorm((int)(7 * masterEventDifficultyModifier), true));
                                                                StartCoroutine(BottleStorm((int)(7 * masterEventDifficultyModifier), true));
                                                            }	
                                                        }	
                                                    }	
                                                }	
                                            }	
                                        }	
                                    }	
                                }	
                            }	
                        }	
                    }	
                }	
			}	
			else
			{
				// A failed choice gives a short 2-second quiet spell.
				gameMode = GameMode.Scripted;
				// After 2 s SetNewMode gives the 21 s Normal fallback.
				gameModeTimer = 2f;
			}
		}
	}

	/// <summary>
	/// Throws Count bottles spaced 0.9/speed apart in Scripted mode, then ends the scripted phase.
	/// </summary>
	private IEnumerator BottleStorm(int Count, bool LifeChance)
	{
		// The life roll is made once, before any bottle.
		if (LifeChance && UnityEngine.Random.Range(0f, 1f) < (0.4f + masterLuckPercentage))
		{
			StartCoroutine(LifeStorm(1));
		}
		// Scripted mode stops NormalMode spawning while the storm runs.
		gameMode = GameMode.Scripted;
				// The timer is only extended, never shortened, so overlapping storms run to the
				// longest one.
				if (gameModeTimer < Count * 0.95f /speed)
					gameModeTimer = Count * 0.95f /speed;
		// Example: 6 bottles at speed 1 set the timer to 5.7 s; the throws end after 5.4 s and the
		// timer is then cleared.
		for (int x = 0; x < Count; x++)
		{
			ThrowBottle(0.125f);
			// Spacing and timer both divide by speed, captured again on each pass, so storms
			// tighten as the game speeds up.
			yield return new WaitForSeconds(0.9f/speed);
		}
		// Only BottleStorm ends its scripted spell early. Combined storms such as Beer Tsunami can
		// end before the keg wave has finished.
		gameModeTimer = 0f;
	}

	/// <summary>
	/// Throws Count kegs spaced 0.9/speed apart in Scripted mode. Unlike BottleStorm it leaves the
	/// timer to run out.
	/// </summary>
	private IEnumerator KegStorm(int Count, bool LifeChance)
	{
		if (LifeChance && UnityEngine.Random.Range(0f, 1f) < (0.4f + masterLuckPercentage))
		{
			StartCoroutine(LifeStorm(1));
		}
		// Scripted mode stops NormalMode spawning for the storm.
		gameMode = GameMode.Scripted;
				// The timer is only ever raised, so a longer storm already running is not cut
				// short.
				if (gameModeTimer < Count * 0.95f /speed)
					gameModeTimer = Count * 0.95f /speed;
		// Each keg is chosen big or normal by ThrowKeg.
		for (int x = 0; x < Count; x++)
		{
			ThrowKeg();
			yield return new WaitForSeconds(0.9f/speed);
		}
	}

	/// <summary>
	/// Throws Count crates spaced 1/speed apart in Scripted mode, with a matching timer.
	/// </summary>
	private IEnumerator CrateStorm(int Count)
	{
		gameMode = GameMode.Scripted;
				// Example: 3 crates at speed 1 need 3 s.
				if (gameModeTimer < Count / speed)
					gameModeTimer = Count / speed;
		for (int x = 0; x < Count; x++)
		{
			ThrowCrate();
			// Waits after each crate, including the last.
			yield return new WaitForSeconds(1.0f/speed);
		}
	}

	/// <summary>
	/// Spawns Count enemies from the pools across a random area, 0.85/speed apart.
	/// </summary>
	private IEnumerator EnemyStorm(int Count, bool LifeChance)
	{
		if (LifeChance && UnityEngine.Random.Range(0f, 1f) < (0.4f + masterLuckPercentage))
		{
			StartCoroutine(LifeStorm(1));
		}
		gameMode = GameMode.Scripted;
				// The timer uses 0.95/speed per enemy, a little more than the 0.85/speed spacing.
				if (gameModeTimer < Count * 0.95f /speed)
					gameModeTimer = Count * 0.95f /speed;
		// Restarts the forced spawn count for when Normal mode resumes.
		lastEnemy = 0f;
		for (int x = 0; x < Count; x++)
		{
			EnemyController Enemy;
			// About 20% come from the slasher pool, and 12% of the rest are hard punchers. Fast
			// and hard slashers are not used here.
			if (UnityEngine.Random.Range(0f, 1f) < 0.2f)
				Enemy = enemyPoolHard.GetObject().GetComponent<EnemyController>();
			else
			{
				// Second roll on the 80% branch only.
				if (UnityEngine.Random.Range(0f, 1f) < 0.12f)
				Enemy = enemyPoolHardPuncher.GetObject().GetComponent<EnemyController>();
				else
				Enemy = enemyPool.GetObject().GetComponent<EnemyController>();
			}
			// Storm enemies spawn across a random area instead of the fixed spawn point used in
			// Normal mode.
			Enemy.myTransform.position = GameCore.RandomVector3(9.75f, 11.5f, -2.65f, -3.75f, 0f);
			// Enabled after positioning, so the enemy starts at its storm spot.
			Enemy.Enable ();
			// Spacing tightens as speed rises.
			yield return new WaitForSeconds(0.85f/speed);
		}
	}

	/// <summary>
	/// Drops Count items from the life-only table, half a second apart.
	/// </summary>
	private IEnumerator LifeStorm(int Count)
	{
		gameMode = GameMode.Scripted;
		// Timer is at least Count seconds, raised only if lower.
		if (gameModeTimer < Count)
			gameModeTimer = Count;
		for (int x = 0; x < Count; x++)
		{
			// Items fly from the offscreen point with a random impulse.
			InstantiateItem(offscreen, true, GameCore.RandomVector2(-18, -5, 5, 28));
			yield return wait0_5;
		}
	}

	/// <summary>
	/// Spawns Count glass or tire walls at random intervals.
	/// </summary>
	private IEnumerator TireStorm(int Count)
	{
		gameMode = GameMode.Scripted;
		// Example: 7 walls at speed 1 need at least 3.08 s, though the random waits can run
		// longer.
		if (gameModeTimer < Count * 0.44f / speed)
			gameModeTimer = Count * 0.44f / speed;
		// A short pause before the first wall.
		yield return new WaitForSeconds(0.2f/speed);
		GameObject wall;
		for (int x = 0; x < Count; x++)
		{
			// Each wall waits between 0.15 and 1 s, divided by speed.
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.15f, 1f)/speed);
			// Glass is 37.5% here, less often than the even split in ChoiceWall.
			if (UnityEngine.Random.Range (0f, 1f) < 0.375f) wall = Instantiate (glass);
			else wall = Instantiate (tires);            
			// These walls keep the prefab's collider and tag, unlike choice walls.
			wall.transform.position = offscreen;
		}
	}

	/// <summary>
	/// Drops a single items[5] at the offscreen point and holds Scripted mode for at least 1 s.
	/// </summary>
	private IEnumerator SpeedStorm()
	{
		gameMode = GameMode.Scripted;
		// Raised only if lower.
		if (gameModeTimer < 1f)
			gameModeTimer = 1f;
		// Spawns at the offscreen point with no added force.
		Instantiate(items[5],offscreen, Quaternion.identity);
		yield return wait0_5;
	}

	/// <summary>
	/// Drops gold items in one of four bundles, with luck favoring the later ones.
	/// </summary>
	private IEnumerator MoneyStorm()
	{
		gameMode = GameMode.Scripted;
		// Raised to at least 4 s, enough time for the drops spaced 0.5/speed apart.
		if (gameModeTimer < 4f)
			gameModeTimer = 4f;
		// Luck pushes the roll higher, toward the richer drop branches.
		float chance = UnityEngine.Random.Range(0,1f) + masterLuckPercentage * 0.5f;
		// Count is 1 or 2 in every branch below, since integer Range excludes 3.
		int Count = 0;
		// Bands: under 0.4 only items[2]; the next 0.3 one items[3] plus items[2]; the next 0.2
		// one items[4] plus items[2]; otherwise items[4] plus items[3]. Example: luck 0.2 adds
		// 0.1, so a roll of 0.35 becomes 0.45 and takes the second branch.
		if (chance < 0.4f)
		{
			// Each drop is thrown from offscreen at a random rotation with a random impulse.
			Count = UnityEngine.Random.Range(1,3);
			for (int x = 0; x < Count; x++)
			{
				yield return new WaitForSeconds(0.5f/speed);
				Instantiate(items[2], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
			}
		}
		else
		{
			chance -= 0.4f;
			// The same subtract-and-compare pattern as the choice outcomes.
			if (chance < 0.3f)
			{
				yield return new WaitForSeconds(0.5f/speed);
				Instantiate(items[3], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
				Count = UnityEngine.Random.Range(1,3);
				for (int x = 0; x < Count; x++)
				{
					yield return new WaitForSeconds(0.5f/speed);
					Instantiate(items[2], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
				}
			}
			else
			{
				chance -= 0.3f;
				// Luck can push the roll past 1, so the last branch covers everything above this
				// band.
				if (chance < 0.2f)
				{
					yield return new WaitForSeconds(0.5f/speed);
					Instantiate(items[4], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
					Count = UnityEngine.Random.Range(1,3);
					for (int x = 0; x < Count; x++)
					{
						yield return new WaitForSeconds(0.5f/speed);
						Instantiate(items[2], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
					}
				}
				else
				{
					// Top bundle: the items[4] drop with one or two items[3] drops.
					yield return new WaitForSeconds(0.5f/speed);
					Instantiate(items[4], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
					Count = UnityEngine.Random.Range(1,3);
					for (int x = 0; x < Count; x++)
					{
						yield return new WaitForSeconds(0.5f/speed);
						Instantiate(items[3], offscreen, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-18, -5, 5, 28), ForceMode2D.Impulse);
					}
				}
			}
		}
	}

	/// <summary>
	/// Leaves the run for the GameOver scene after the goal hooks are removed and the profile is
	/// saved.
	/// </summary>
	public void LoadGameOver ()
	{
        // Removes the goal hooks added at the start of the run, so they do not fire in the next
        // scene.
        ProgressManager.UnRegisterGoalEvents();
        GoalManager.UnRegisterGoalEvents();
        // Saved before the scene changes.
        GameCore.core.SaveProfile();
		Application.LoadLevel("GameOver");
	}

	/// <summary>
	/// Ends the run at the player's request, with the game over text shown.
	/// </summary>
	public void QuitGame ()
	{
		game.googleAnalytics.LogEvent("Function", "Use", "Quit", 1);
		// The quit controls appear while paused, when timeScale is 0. Time is restored so the
		// scaled waits in ProcessRewards can advance.
		Time.timeScale = 1f;
		// Goes through the normal game over path, so cases and goals are still processed.
		GameOver (true);
	}

	/// <summary>
	/// Quits at once when the saved setting says to skip confirmation; otherwise shows the dialog.
	/// </summary>
	public void ShowConfirm ()
	{
        HideConfirmDismiss();
        // Closes any dismiss dialog first, so two confirmations never show together.
        if (GameCore.core.profile.settings.hideQuitConfirmation)
            QuitGame();
        else
		    canvasConfirm.SetActive(true);
	}

	/// <summary>
	/// Closes the quit dialog and stores the skip-confirmation toggle.
	/// </summary>
	public void HideConfirm ()
	{
		// The toggle's state becomes the saved setting for the next ShowConfirm.
		GameCore.core.profile.settings.hideQuitConfirmation = HideQuitConfirm.isOn;
		canvasConfirm.SetActive (false);
	}

    /// <summary>
    /// Shows the dismiss dialog for the goal now selected in the goals panel, with its cost and
    /// whether the player can pay.
    /// </summary>
    public void ShowConfirmDismiss()
    {
        // Reads the selected goal; its name becomes the dialog title below.
        SuperPuckJamData.Goal goal = panelGoals.GetActiveGoal();
        // The cost grows by 500 per goal dismissed in total and is capped at 4000. Example: 3
        // earlier dismissals gives 2000.
        float dismissCost = 500f +  core.profile.statisticsTotals.goalsDismissed * 500f;
        if (dismissCost > 4000f)
            dismissCost = 4000f;

        // Compared with saved coins in the profile, not with gold earned this run.
        if (core.profile.gold >= dismissCost)
        {
            imageCoinDismiss.enabled = true;
            buttonCoinDismiss.interactable = true;
            textConfirmDismissAmount.text = "DISMISS FOR " + dismissCost;
        }
        else
        {
            imageCoinDismiss.enabled = false;
            buttonCoinDismiss.interactable = false;
            textConfirmDismissAmount.text = "NOT ENOUGH COINS (" + dismissCost + ")";
        }

        textConfirmDismissTitle.text = goal.name;
        canvasConfirmDismiss.SetActive(true);
    }

    /// <summary>
    /// Called by several flows before they show their own panels.
    /// </summary>
    public void HideConfirmDismiss()
    {
        canvasConfirmDismiss.SetActive(false);
    }

    /// <summary>
    /// Charges the dismiss cost, updates statistics and starts the animation that removes the goal.
    /// </summary>
    public void DismissGoal()
    {
        // Read before the panel refreshes, so the goal being dismissed is the one the player
        // confirmed.
        SuperPuckJamData.Goal goal = panelGoals.GetActiveGoal();
        // Hides the dialog and details before the refresh starts.
        HideConfirmDismiss();
		panelGoals.HideDetails();
		// Refreshes the goals panel in the background.
		StartCoroutine(panelGoals.Refresh());
		// The cost must stay the same as in ShowConfirmDismiss, which showed it to the player.
		float dismissCost = 500f + core.profile.statisticsTotals.goalsDismissed * 500f;
		if (dismissCost > 4000f)
			dismissCost = 4000f;
		// Logs the cost paid as a whole number.
		game.googleAnalytics.LogEvent("Function", "Use", "DismissGoal", (long)dismissCost);
		// Coins are spent at once; the dialog only made this button usable when the player had
		// enough.
		core.AdjustCoins(-dismissCost);
		core.profile.statisticsTotals.goldSpent += dismissCost;
		GameCore.core.PlaySoundPaused("CoinSmall");
		DisplayController.display.UpdateTotalGold(false);
		// Raised after paying, so the next dismissal costs 500 more, up to the cap.
		core.profile.statisticsTotals.goalsDismissed++;
		// The goal is removed and the profile saved in the coroutine.
		StartCoroutine(DismissGoalSub(goal));
    }

    /// <summary>
    /// Animates the goal away, removes it through GoalManager, waits one real second, refreshes the
    /// panel and saves.
    /// </summary>
    public IEnumerator DismissGoalSub(SuperPuckJamData.Goal goal)
    {
        // The animation starts before GoalManager removes the goal from the data.
        panelGoals.AnimateAwayGoal(goal);
        GoalManager.DismissGoal(goal.index);
        // Uses a timescale-independent wait because this may run while the game is paused.
        yield return StartCoroutine(core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(1f));
        // Waits for the panel refresh to finish before saving.
        yield return StartCoroutine(panelGoals.Refresh());
        // Saved last, after the removal and refresh.
        GameCore.core.SaveProfile();
    }

	/// <summary>
	/// Ends the run once: hides the play UI, shows gold, records statistics and starts reward
	/// processing.
	/// </summary>
	public void GameOver (bool ShowText)
	{
		// A second call does nothing, since gameOver is already set.
		if (gameOver) return;
        HideConfirmDismiss();
		pauseButton.SetActive(false);
		choiceArrows.SetActive(false);
		textGameOver.SetActive(ShowText);
        if (ShowText)
            textGameOver.GetComponent<FadeInOut>().FadeIn(0.1f, 0f);
        // The game over text can't be pressed until ProcessRewards makes it usable again at the
        // end.
        textGameOver.GetComponent<Button>().interactable = false;
        buttonDone.SetActive(false);
		panelPause.SetActive(false);
        canvasConfirm.SetActive(false);
		// Dims the play field behind the reward panels.
		DisplayController.display.FadeInForeground();
		DisplayController.display.ShowTotalGold(true);
		// From here Update skips gameplay and Pause is ignored.
		gameOver = true;
		// Counts this run in the total games played.
		ProgressManager.AddTotalGames(1f);
		ProcessStatistics ();
		// Cases, goals and the coin credit follow as a coroutine.
		StartCoroutine(ProcessRewards());
	}

    /// <summary>
    /// Loads an interstitial and a video ad ahead of time, unless the player's profile hides ads.
    /// </summary>
    public void PrepareAds()
    {
        // The hideAds flag in the profile turns both loads off.
        if (!GameCore.core.profile.hideAds)
        {
            Heyzap.HZInterstitialAd.Fetch();
            Heyzap.HZVideoAd.Fetch();
        }
    }

	/// <summary>
	/// Toggles pause, changing music volume, the pause panel, gold display, goals panel and time
	/// scale.
	/// </summary>
	public void Pause ()
	{
		// Pause does nothing once the game is over.
		if (!gameOver)
		{
			// Unpausing closes the goal dialog and details first.
			if(paused)
			{
				// Closes any open dismiss dialog when resuming.
				HideConfirmDismiss();
				panelGoals.HideDetails();
				// Restores time before hiding the panels, so their animations resume normally.
				Time.timeScale = 1f;
				panelPause.SetActive(false);
				DisplayController.display.ShowTotalGold(false);
				panelGoals.AnimateAway();
				// Music returns to full volume on resume.
				SetMusicVolume(1f);
				DisplayController.display.FadeOutForeground();
				// Set last, so Update resumes gameplay on the next frame.
				paused = false;
			}
			else
			{
				game.googleAnalytics.LogEvent("Function", "Use", "Pause", 1);
				// Set first, so Update stops gameplay right away.
				paused = true;
				// Music plays at a third of full volume while paused.
				SetMusicVolume(0.33f);
				DisplayController.display.FadeInForeground();
				panelPause.SetActive(true);
				panelPause.transform.FindChild("Paused").GetComponent<FadeInOut>().FadeIn(0.1f, 0f);
				DisplayController.display.ShowTotalGold(true);
				// The goals panel only appears when the current game type has goals.
				if (core.profile.currentGoals[(int)core.gameType].Count > 0)
				{
					panelGoals.gameObject.SetActive(true);
					panelGoals.SetNormalMode();
					StartCoroutine(panelGoals.Refresh());
					panelGoals.AnimateIn(true);
				}
				// Time is frozen last, after the pause UI is set up.
				Time.timeScale = 0f;
			}
		}
	}

	/// <summary>
	/// Pays combo gold by band and clears the combo. It is called on a miss streak, when
	/// PeriodicUpdate's combo timer runs out, and by other code.
	/// </summary>
	public void ResetCombo ()
	{
		// Bonus gold is combo times the base multiplier, plus 1 for each full band of 5 above 5.
		// Example: combo 12 with base 2 gives 12 * 3 = 36. Combos of 4 or less give nothing.
		if (combo > 4 && combo < 10)
		{
			AddGoldDirect(combo * masterComboBaseMultiplier);
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier, 0f, 1.5f);
		}
		if (combo > 9 && combo < 15)
		{
			AddGoldDirect(combo * (masterComboBaseMultiplier + 1f));
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier + 1f, 0f, 2f);
		}
		if (combo > 14 && combo < 20)
		{
			AddGoldDirect(combo * (masterComboBaseMultiplier + 2f));
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier + 2f, 0f, 2.5f);
		}
		if (combo > 19 && combo < 25)
		{
			AddGoldDirect(combo * (masterComboBaseMultiplier + 3f));
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier + 3f, 0f, 3f);
		}
		if (combo > 24 && combo < 30)
		{
			AddGoldDirect(combo * (masterComboBaseMultiplier + 4f));
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier + 4f, 0f, 3.5f);
		}
		if (combo > 29)
		{
			AddGoldDirect(combo * (masterComboBaseMultiplier + 5f));
			DisplayController.display.FlashComboSpecial(combo, masterComboBaseMultiplier + 5f, 0f, 4f);
		}
		// Cleared in every case, including combos too small to pay.
		combo = 0;
    }

	/// <summary>
	/// Adds run gold for a pickup, scaling small amounts by masterGoldModifier and speed, and
	/// passes the amount to ProgressManager and AddExperience.
	/// </summary>
	public void AddGold (float Amount)
	{
		// Small amounts scale with masterGoldModifier and with speed: (1 + (speed - 1) * 4).
		// Example: 10 gold at speed 1.25 and modifier 1 gives 20. Amounts of 50 or more, such as
		// rewards already scaled, are only rounded.
		if (Amount < 50)
		{
			Amount = Mathf.Round(Amount * masterGoldModifier * (1f + (speed - 1f) * 4f));
			gold += Amount;
			ProgressManager.AddGoldCollected(Amount);
			// Experience uses the scaled value here. In the branch below it uses the unrounded
			// amount.
			AddExperience(0f, Amount, 0f, 0f);
		}
		else
		{
			// Large amounts are rounded but get no modifier or speed factor.
			gold += Mathf.Round(Amount);
			ProgressManager.AddGoldCollected(Mathf.Round(Amount));
			AddExperience(0f, Amount, 0f, 0f);
		}
	}
	/// <summary>
	/// Adds gold with no modifier and no speed factor, used for combos and case gold.
	/// </summary>
	public void AddGoldDirect (float Amount)
	{
		// Experience and ProgressManager both use the unrounded amount; only the run total is
		// rounded.
		AddExperience(0f, Amount, 0f, 0f);
		gold += Mathf.Round(Amount);
		ProgressManager.AddGoldCollected(Amount);
	}

    /// <summary>
    /// Adds score with the rage multiplier and gives experience for the multiplied amount.
    /// </summary>
    public void AddScore(float Amount)
    {
		// Zero and negative amounts are ignored entirely, and multiplier keeps its last value.
		if (Amount > 0f)
		{
			// 2x score above half rage, 3x only when rage is exactly full.
			if (player.rage > 0.5f)
				multiplier = 2f;
			else
				multiplier = 1f;
			if (player.rage == 1f)
				multiplier = 3f;
			// Example: 500 points with rage at 0.6 gives 1000.
			score += Amount * multiplier;
			ProgressManager.AddTotalScore(Amount * multiplier);
        	AddExperience(Amount * multiplier, 0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Adds rage scaled by masterRageGain, and by the Enforcer bonus when that mode is active,
	/// capping rage at 1.
	/// </summary>
	public void AddRage (float Amount)
	{
		float AmountFinal;
		// Example: Enforcer tertiary 0.5, amount 0.1 and rage gain 1.2 give 1.5 × 0.1 × 1.2 =
		// 0.18.
		if (player.EnforcerMode > 0f)
			AmountFinal = ((1f + core.profile.specialAttacks["Enforcer"].modifierTertiary) * Amount) * masterRageGain;
		else
			AmountFinal = Amount * masterRageGain;
		
		// The full amount is recorded as gained, including any part lost to the cap below.
		ProgressManager.AddRageGained(AmountFinal);
		// Rage is capped at 1; any excess is recorded as wasted.
		if (AmountFinal + player.rage > 1f)
		{
			ProgressManager.AddRageWasted(AmountFinal + player.rage - 1f);
			player.rage = 1f;
		}
		else
		{
			player.rage += AmountFinal;
		}
	}
	/// <summary>
	/// Sets rage to full and records only the missing part as gained.
	/// </summary>
	public void FillRage ()
	{
		// Example: rage at 0.3 records 0.7.
		ProgressManager.AddRageGained(1f - player.rage);
		player.rage = 1f;
	}

	/// <summary>
	/// Spends rage on purpose, such as for special attacks. Unlike RemoveRage it gives experience,
	/// 3 per full rage.
	/// </summary>
	public void SpendRage (float Amount)
	{
		// Spending more than the current rage takes only what is there, so rage never goes below
		// 0.
		if (Amount > player.rage)
		{
			ProgressManager.AddRageSpent(player.rage);
			AddExperience(0f, 0f, player.rage, 0f);
			player.rage = 0f;
		}
		else
		{
			ProgressManager.AddRageSpent(Amount);
			AddExperience(0f, 0f, Amount, 0f);
			player.rage -= Amount;
		}
	}

	/// <summary>
	/// Takes rage away as a penalty, clamped at zero, with no experience given.
	/// </summary>
	public void RemoveRage (float Amount)
	{
		if (Amount > player.rage)
		{
			ProgressManager.AddRageLost(player.rage);
			player.rage = 0f;
		}
		else
		{
			ProgressManager.AddRageLost(Amount);
			player.rage -= Amount;
		}
	}

	/// <summary>
	/// Changes life by a whole number, clamped between 1 and maxLife.
	/// </summary>
	public void AddLife (float Amount)
	{
		// The cast drops any fraction: 1.9 adds 1 and −1.5 removes 1.
		player.life += (int)Amount;
		if (player.life > player.maxLife)
			player.life = player.maxLife;
		// Item life changes never bring life below 1, so poison cannot kill.
		if (player.life < 1)
			player.life = 1;
	}

	/// <summary>
	/// Counts one more hit in the combo and restarts its timeout.
	/// </summary>
	public void ApplyCombo ()
	{
		combo++;
		// Resets the PeriodicUpdate count, so the combo survives another masterComboTimer ticks.
		comboCounter = 0;
        DisplayController.display.FlashCombo();
        // Passes the current combo, for ProgressManager to track the highest one.
        ProgressManager.SetMaximumCombo(combo);
	}

	/// <summary>
	/// Adds weighted experience from score, gold, rage and distance, and levels up when the next
	/// threshold is passed.
	/// </summary>
	public void AddExperience (float Score, float Gold, float Rage, float Distance)
	{
        // Tutorial play gives no experience at all.
        if (gameMode != GameMode.Tutorial)
        {
            // Experience is a weighted sum scaled by masterExperienceMultiplier; distance counts
            // quadratically (d * 0.1d * 0.00025). Example: score 1000, gold 40, no rage or
            // distance gives 0.5 + 1.1 = 1.6 before the multiplier.
            GameCore.core.profile.experience += ((Score * 0.0005f) + (Gold * 0.0275f) + (Rage * 3f) + (Distance * (Distance * 0.1f) * 0.00025f)) * masterExperienceMultiplier;
            // At most one level is gained per call, even if the experience passes several
            // thresholds. Levels stop at 28, which matches the last level reward in
            // ApplyLevelModifiers.
            if (GameCore.core.profile.level < 28f && GameCore.core.profile.experience > GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.level))
            {
                // Levels can rise during a run, but master values were built at the start and stay
                // as they are until the next run.
                GameCore.core.profile.level++;
                DisplayController.display.FlashLevelUp();
            }
        }
	}

	/// <summary>
	/// Bursts three or four pucks out of a point with random force and spin.
	/// </summary>
	public void InstantiatePuckExplosion (Vector3 Position)
	{
		// Integer range excludes 5, so 3 or 4 pucks.
		int Amount = UnityEngine.Random.Range(3,5);

		SpecialEffectController.specialEffects.InstantiateStarburst(Position, 5f);
		DisplayController.display.FlashSpecial("Paper Thief!", 0f, 3f);
		for (int x = 0; x < Amount; x++)
		{
			Vector2 Force = GameCore.RandomVector2(-6f, 6f, 1f, 5.5f);
			// Pooled pucks are reset and given the player's puck sprite; rainbow mode follows the
			// master chance.
			Puck puck = puckPool.GetObject().GetComponent<Puck>();
			puck.Reset();
			puck.spriteRenderer.sprite = puckImage;
			if (masterPuckRainbowKillPercentage > 0)
				puck.SetRainbowMode();
			puck.myTransform.position = Position;
			// The same 1.1 and 1.2 axis scaling as thrown pucks. These pucks are not counted as
			// thrown or missed.
			puck.rigidBody2D.AddForce(new Vector2(Force.x * 1.1f, Force.y * 1.2f), ForceMode2D.Impulse);
			puck.rigidBody2D.AddTorque(UnityEngine.Random.Range(-6.5f, 6.5f));
		}
	}

	/// <summary>
	/// Reads a swipe from Start to End: a leftward swipe throws a puck, anything else tries a stick
	/// swing. Both paths finish by clearing the charge.
	/// </summary>
	public void ThrowPuck (Vector2 Start, Vector2 End, bool AllowInvert, bool PuckStormPuck)
	{
		// Taken before ResetPlayer clears chargeLevel; it is the tier, 0, 1 or 2, passed to the
		// throw or swing.
		float realChargeLevel = Mathf.Floor(chargeLevel);
		// Only a swipe more than 0.2 units to the left throws a puck; anything else is treated as
		// a stick swing attempt.
		if (End.x < Start.x - 0.2f)
		{
			// Local flag, because the player's Howitzer count is decreased below before the throw
			// coroutines run.
			bool HowitzerMode = false;
			// PuckStorm pucks do not count toward the miss streak.
			if (!PuckStormPuck)
				puckMissCounter++;
			// One Howitzer charge is used per throw, even when split pucks are added.
			if (player.HowitzerMode > 0f)
			{
				HowitzerMode = true;
				player.HowitzerMode--;
			}
			player.animator.SetTrigger("Swing");
			// Blocks a new charge until this delay has passed.
			attackTimer = masterPuckAttackDelay;
			// Force grows with how long the charge was held: holds over 0.5 s give a factor of 2,
			// shorter ones 1.5 + hold time.
			if (puckTime > 0.5f)
				puckTime = 2f;
			else
				puckTime = 1.5f + puckTime;
			// The force points opposite the swipe. Example: Start (0,0) to End (−3,1) with a long
			// hold gives (3,−1) × 2 × 2 = (12,−4).
			Vector2 FinalForce = (Start - End) * 2 * puckTime;
			// The invert-Y setting flips only the vertical part, and only for player swipes, not
			// PuckStorm.
			if (core.profile.settings.invertYAxis)
			{
				if (AllowInvert)
					FinalForce = new Vector2(FinalForce.x, FinalForce.y * -1);
			}
			// Split pucks only come with Howitzer and a Howitzer secondary value above zero.
			if (HowitzerMode && core.profile.specialAttacks["Howitzer"].modifierSecondary > 0f)
			{
				if (UnityEngine.Random.Range (0f, 1f) < core.profile.specialAttacks["Howitzer"].modifierSecondary)
				{
					// The split pucks are angled ±7 degrees around the main throw. There are two
					// extra with the secondary chance, otherwise one on a random side.
					StartCoroutine(ThrowPuckSub((Vector2)(Quaternion.Euler(0f, 0f, -7f) * FinalForce), HowitzerMode, realChargeLevel, PuckStormPuck));
					StartCoroutine(ThrowPuckSub((Vector2)(Quaternion.Euler(0f, 0f, 7f) * FinalForce), HowitzerMode, realChargeLevel, PuckStormPuck));
					SpecialEffectController.specialEffects.CameraFlash(0.5f, 0.5f);
				}
				else
				{
					if (UnityEngine.Random.Range (0f, 1f) < 0.5f)
						StartCoroutine(ThrowPuckSub((Vector2)(Quaternion.Euler(0f, 0f, -7f) * FinalForce), HowitzerMode, realChargeLevel, PuckStormPuck));
					else
						StartCoroutine(ThrowPuckSub((Vector2)(Quaternion.Euler(0f, 0f, 7f) * FinalForce), HowitzerMode, realChargeLevel, PuckStormPuck));
				}
			}

			// The main puck is always thrown, alongside any split pucks.
			StartCoroutine(ThrowPuckSub(FinalForce, HowitzerMode, realChargeLevel, PuckStormPuck));
		}
		else
		{
			// A swing happens only when the stick is recharged or rage is full. SwingStick takes a
			// full rage point if the stick is not ready.
			if (player.swing >= 1f || player.rage >= 1f)
			{
				SwingStick(realChargeLevel);
			}
			else
			{	
				// No swing: the player animation returns to idle.
				player.animator.SetTrigger("Reset");
			}
		}
		// Always clears the charge state, whether a puck was thrown or not.
		ResetPlayer();
	}

	/// <summary>
	/// Launches one puck after a short delay, choosing its critical, Howitzer, missile and charge
	/// modes.
	/// </summary>
	public IEnumerator ThrowPuckSub(Vector2 Force, bool HowitzerMode, float ChargeModeScale, bool PuckStormPuck)
	{
		// This short delay lines the puck release up with the swing animation.
		yield return wait0_08;
		GameCore.core.PlaySound("Woosh", player.myTransform.position);
		// Taken from the pool and reset each time, so modes from a previous throw do not carry
		// over.
		Puck puck = puckPool.GetObject().GetComponent<Puck>();
		puck.Reset();
		puck.spriteRenderer.sprite = puckImage;
		if (masterPuckRainbowKillPercentage > 0)
			puck.SetRainbowMode();
		if (masterPuckMagicMisslePercentage > 0)
			puck.SetMissileMode();
		// Starts just in front of and below the player.
		puck.myTransform.position = new Vector3(player.myTransform.position.x + 0.15f, player.myTransform.position.y - 1.25f, player.myTransform.position.z);
		// PuckStorm pucks and player pucks use different critical rules.
		if (PuckStormPuck)
		{
			// PuckStorm pucks skip the force threshold and get an extra critical chance from the
			// special attack.
			if (UnityEngine.Random.Range (0f, 1f) < (masterPuckCriticalPercentage + core.profile.specialAttacks["PuckStorm"].modifierSecondary))
				puck.MakeCritical();
		}
		else
		{
			// Example: a force of (12,−4) has a magnitude of about 12.6, above the default
			// threshold of 10, so the critical chance applies.
			if (Force.magnitude > masterPuckCriticalThreshold && UnityEngine.Random.Range(0f, 1f) < masterPuckCriticalPercentage)
				puck.MakeCritical();
		}
		// Horizontal force is scaled by 1.1 and vertical by 1.2.
		puck.rigidBody2D.AddForce(new Vector2(Force.x * 1.1f, Force.y * 1.2f), ForceMode2D.Impulse);
		puck.rigidBody2D.AddTorque(-6.5f);
		if (HowitzerMode)
		{
			puck.SetHowitzerMode(); 
			GameCore.core.PlaySound("Fireball", player.myTransform.position, UnityEngine.Random.Range(0.9f,1f));
		}
		// A separate missile roll can also turn on Howitzer mode, on top of setting missile mode
		// above.
		if (UnityEngine.Random.Range(0f, 1f) < masterPuckMagicMisslePercentage)
		{
			puck.SetHowitzerMode(); 
			GameCore.core.PlaySound("Fireball", player.myTransform.position, UnityEngine.Random.Range(0.9f,1f));
		}
		// The tier from ThrowPuck: 1 gives a charged shot, 2 a double one with extra sound and
		// flash.
		if(ChargeModeScale > 0f)
		{
			puck.SetChargeMode(ChargeModeScale);
			GameCore.core.PlaySound("ChargeShot", player.myTransform.position);
			ProgressManager.AddChargedShots(1f);
			SpecialEffectController.specialEffects.InstantiateStickAttackFlash(player.myTransform.position + new Vector3(0.2f, -1.1f, 0f), 0.5f + ((ChargeModeScale - 1f) * 0.25f));
            SpecialEffectController.specialEffects.CameraFlash(0.5f * ChargeModeScale, 0.5f * ChargeModeScale);
            // Only a second-tier charge gets the shotgun sound and white flash.
            if(ChargeModeScale > 1f)
			{
				GameCore.core.PlaySound("Shotgun", player.myTransform.position);
				game.googleAnalytics.LogEvent("Attack", "Use", "ChargedShotDbl", 1);
				GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.4f);
			}
			else
				game.googleAnalytics.LogEvent("Attack", "Use", "ChargedShot", 1);
		}
		// Counted for every puck, including split and PuckStorm ones.
		ProgressManager.AddPucksThrown(1f);
	}

	/// <summary>
	/// Throws one bottle, or a molotov by MolotovChance, from a random spot at the right with
	/// speed-scaled force.
	/// </summary>
	public void ThrowBottle(float MolotovChance = 0.125f)
	{
		// Resets the forced-projectile counter in NormalMode.
		lastProjectile = 0f;
		GameObject tempItem;
		// Default chance 0.125; an argument above 1 makes every throw a molotov.
		if (UnityEngine.Random.Range(0f, 1f) < MolotovChance)
			tempItem = Instantiate (molotov);
		else
			tempItem = Instantiate (bottle);
		Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
		// Random start area at the right of the screen.
		tempItem.transform.position = GameCore.RandomVector3(10f, 12f, 0f, -4f, 1f);
		// Horizontal force scales with speed, so faster games throw harder.
		rigidbody.AddForce(GameCore.RandomVector2(-1.35f * speed, -3.65f * speed, 2.75f, 4.25f), ForceMode2D.Impulse);
		rigidbody.AddTorque(UnityEngine.Random.Range(-10, 10) * 3);
		// Added so swings, explosions and lights can find it.
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}

	/// <summary>
	/// Throws Count bottles from one position, each with its own molotov roll and random force.
	/// </summary>
	public void ThrowBottle(Vector3 Position, int Count, float MolotovChance = 0.11f)
	{
		lastProjectile = 0f;
		for(int count = 0; count < Count; count++)
		{
			GameObject tempItem;
			if (UnityEngine.Random.Range(0f, 1f) < MolotovChance)
				tempItem = Instantiate (molotov);
			else
				tempItem = Instantiate (bottle);
			
			Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
			tempItem.transform.position = Position;
			rigidbody.AddForce(GameCore.RandomVector2(-1.5f * speed, -4f * speed, 2.75f, 4.25f), ForceMode2D.Impulse);
			rigidbody.AddTorque(UnityEngine.Random.Range(-10, 10) * 3);
			projectiles.Add(tempItem.GetComponent<Projectile>());
		}
	}

	/// <summary>
	/// Throws one keg from the right edge with a random spin and speed-scaled force.
	/// </summary>
	public void ThrowKeg ()
	{
		lastProjectile = 0f;
		GameObject tempItem;
		// 10% of kegs are the large kind, which has a bigger blast in HitKeg.
		if (UnityEngine.Random.Range(0f, 1f) < 0.1f)
			tempItem = Instantiate (kegBig);
		else
			tempItem = Instantiate (keg);
		Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
		tempItem.transform.position = GameCore.RandomVector3(9.6f, 9.6f, -0f, -4f, 1f);
		tempItem.transform.rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range (0, 360));
		rigidbody.AddForce(GameCore.RandomVector2(-4.25f * speed, -6.75f * speed, 3.25f, 10.5f), ForceMode2D.Impulse);
		rigidbody.AddTorque(UnityEngine.Random.Range(-10, 10) * 2);
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}
	
	/// <summary>
	/// Drops a keg, or by CrateChance a crate, at a given point with no force, so it falls under
	/// physics alone.
	/// </summary>
	public void ThrowBlimpKeg (Vector3 location, float CrateChance)
	{
		GameObject tempItem;
		// Crates split evenly between the two kinds. Unlike the other Throw methods, this does not
		// reset lastProjectile.
		if (UnityEngine.Random.Range(0f, 1f) < CrateChance)
		{
			if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
				tempItem = Instantiate (crate);
			else tempItem = Instantiate (crate2);
		}
		else tempItem = Instantiate (blimpKeg);
		tempItem.transform.position = location;
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}

	/// <summary>
	/// Throws a random crate of either kind from the right with speed-scaled force.
	/// </summary>
	public void ThrowCrate ()
	{
		lastProjectile = 0f;
		GameObject tempItem;
		if (UnityEngine.Random.Range(0f, 1f) < 0.5f) 
			tempItem = Instantiate (crate);
		else tempItem = Instantiate (crate2);

		Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
		tempItem.transform.position = GameCore.RandomVector3(10f, 12f, 0f, -4f, 1f);
		rigidbody.AddForce(GameCore.RandomVector2(-4f * speed, -7.5f * speed, 4.75f, 7f), ForceMode2D.Impulse);
		rigidbody.AddTorque(UnityEngine.Random.Range(-10, 10) * 3);
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}

	/// <summary>
	/// Drops a shirt at a fixed 67° tilt with a small random push.
	/// </summary>
	public void ThrowTShirt (Vector3 Position)
	{
		GameObject tempItem = Instantiate (tShirt);
		Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
		tempItem.transform.position = Position;
		tempItem.transform.rotation = Quaternion.Euler(0, 0, 67);
		rigidbody.AddForce(GameCore.RandomVector2(-0.045f, -0.15f, 0.05f, 0.19f), ForceMode2D.Impulse);
		rigidbody.AddTorque(UnityEngine.Random.Range(-10, 10) * 0.3f);
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}

	/// <summary>
	/// Throws the goalie stick prefab for the given level with a strong spin.
	/// </summary>
	public void ThrowGoalieStick (Vector3 Position, int Level)
	{
		// Levels above the last prefab use the last one.
		if (Level >= goalieStick.Length)
			Level = goalieStick.Length - 1;
		GameObject tempItem = Instantiate (goalieStick[Level]);
		Rigidbody2D rigidbody = tempItem.GetComponent<Rigidbody2D>();
		tempItem.transform.position = Position;
		rigidbody.AddForce(GameCore.RandomVector2(-1.2f, -1.6f, 0.15f, 0.3f), ForceMode2D.Impulse);
		// Torque 175 to 225, since integer Range 7 to 10 gives 7, 8 or 9, times 25.
		rigidbody.AddTorque(UnityEngine.Random.Range(7, 10) * 25f);
		projectiles.Add(tempItem.GetComponent<Projectile>());
	}

	/// <summary>
	/// Spawns a light fixture at the right edge, zapping by masterLightZapChance.
	/// </summary>
	public void InstantiateLight ()
	{
		GameObject tempLight;
		// Example: the 0.225 baseline makes about 2 in 9 lights zap ones.
		if (UnityEngine.Random.Range(0f, 1f) < masterLightZapChance)
			tempLight = Instantiate(lightFixtureZap);
		else
			tempLight = Instantiate(lightFixture);
		tempLight.transform.position = new Vector3(11f, 2.6f + UnityEngine.Random.Range(0f,1f), 0f);
		// The projectile sits on a child object, so it is found with GetComponentInChildren.
		projectiles.Add(tempLight.GetComponentInChildren<Projectile>());
	}

	/// <summary>
	/// Spawns a blimp at the right edge and hangs one random item under it.
	/// </summary>
	public void InstantiateBlimp ()
	{
		GameObject tempBlimp;
		// Example: the 0.285 baseline makes about 28.5% of blimps the fast kind.
		if (UnityEngine.Random.Range(0f, 1f) < masterBlimpJetChance)
			tempBlimp = Instantiate(blimpFast);
		else
			tempBlimp = Instantiate(blimp);
		tempBlimp.transform.position = new Vector3(11f, UnityEngine.Random.Range(1f, 3.5f) , 0f); 
		projectiles.Add(tempBlimp.GetComponentInChildren<Projectile>());
		
		// The item hangs just below and behind the blimp.
		Vector3 Position = tempBlimp.transform.position + new Vector3(-0.3f, -0.8f, 0f);
		Item tempItem = null;
		// Neutral bands take 0.4 of the roll, mixed 0.35 and the case the last 0.25. Setting rand
		// to 1 after a pick fails every later test, since the remaining subtractions total at most
		// 0.61, leaving rand above 0.25.
		float rand = UnityEngine.Random.Range(0f, 1f);
		// Neutral Items.
		if (rand < 0.14f) 
		{
			tempItem = Instantiate(items[0], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			// Marks the choice as made; see above.
			rand = 1f;
		}
		else rand -= (0.14f); // Coin.
		if (rand < 0.09f){
			tempItem = Instantiate(items[1], Position, Quaternion.identity).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.09f); // Stack.
		if (rand < 0.09f){
			tempItem = Instantiate(items[2], Position, Quaternion.identity).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.09f); // Red Beer Can.
		if (rand < 0.08f){
			tempItem = Instantiate(items[3], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.08f); // Silver Beer Can.
		
		// Mixed.
		if (rand < 0.06f){
			// The transmute roll swaps this band's drop for items[13].
			if(UnityEngine.Random.Range(0f, 1f) < masterTransmutePercentage)
				tempItem = Instantiate(items[13], Position, Quaternion.identity).GetComponent<Item>(); // Directly transmute Gold to Ring.
			else
				tempItem = Instantiate(items[4], Position, Quaternion.identity).GetComponent<Item>(); // Soviet Crate.
			rand = 1f;
		}
		else rand -= (0.06f);
		if (rand < 0.08f){
			tempItem = Instantiate(items[6], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.08f); // Musical Note.
		if (rand < 0.07f){
			tempItem = Instantiate(items[9], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.07f); // Poison Icon.
		if (rand < 0.07f){
			tempItem = Instantiate(items[10], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.07f); // Slow Icon.
		if (rand < 0.07f){
			tempItem = Instantiate(items[12], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>();
			rand = 1f;
		}
		else rand -= (0.07f); // Pet Icon.
		
		// Specials!
		if (rand < 0.25f){
			// The last 0.25 of the roll gives a case.
			tempItem = Instantiate(items[7], Position, Quaternion.identity).GetComponent<Item>(); // Case!!!
		}
		// The item rides with the blimp, kinematic, until HitBlimp releases it.
		tempItem.myTransform.SetParent(tempBlimp.transform);
		// Overrides the item's lifetime to 27 s.
		tempItem.maxAliveTime = 27f;
		// Kinematic so it hangs under the blimp instead of falling.
		tempItem.rigidBody2D.isKinematic = true;
	}

	/// <summary>
	/// To be used when there are no Enemies or for item increments.
	/// </summary>
	public void InstantiateItem(Vector3 Position, bool LifeOnly, Vector2 Force)
	{
		// Full roll 0 to 1 gives these bands: 0.15 one items[0], 0.11 two items[0], 0.09 items[1],
		// 0.12 items[2], 0.10 items[3], 0.07 items[4] or items[13], 0.09 each items[6], items[9],
		// items[10], 0.08 items[12]. Rolls of 0.99 and above drop nothing.
		float rand;
		// Example with LifeOnly: luck 0 gives a roll of 0 to 0.4, covering the first four bands;
		// luck 0.2 gives 0.1 to 0.4, making the later ones more likely.
		if (!LifeOnly)
			rand = UnityEngine.Random.Range(0f, 1f);
		else rand = UnityEngine.Random.Range(0f, 0.4f - masterLuckPercentage * 0.5f) + masterLuckPercentage * 0.5f;
		// Each branch subtracts the band it failed, so every test compares against a band width,
		// not a running total.
		if (rand < 0.15f)
			Instantiate(items[0], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
		else
		{
			rand -= (0.15f);
			// Two items, the second 0.2 units to the side, both with the same force.
			if (rand < 0.11f){ 
				Instantiate(items[0], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
				Instantiate(items[0], Position + new Vector3(0.2f, 0f, 0f), Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
			}
			else
			{
				rand -= (0.11f);
				if (rand < 0.09f)
					Instantiate(items[1], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
				else
				{
					rand -= (0.09f);
					if (rand < 0.12f)
						Instantiate(items[2], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
					else
					{
						rand -= (0.12f);
						if (rand < 0.10f)
							Instantiate(items[3], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
						else
						{
							rand -= (0.10f);
							if (rand < 0.07f){
								// The transmute roll swaps this band's drop for items[13].
								if(UnityEngine.Random.Range(0f, 1f) < masterTransmutePercentage)
									Instantiate(items[13], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse); // Directly transmute Gold to Ring.
								else
									Instantiate(items[4], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
							}
							else
							{
								rand -= (0.07f);
								if (rand < 0.09f)
									Instantiate(items[6], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
								else
								{
									rand -= (0.09f);
									if (rand < 0.09f)
										Instantiate(items[9], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
									else
									{
										rand -= (0.09f);
										if (rand < 0.09f)
											Instantiate(items[10], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
										else
										{
											rand -= (0.09f);
											// The last band; a roll past it drops nothing.
											if (rand < 0.08f)
												Instantiate(items[12], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Spawns a case at the given position.
	/// </summary>
	public void InstantiateCase(Vector3 Position)
	{
		// Throws items[8] with a strong random impulse.
		Instantiate(items[8], Position, Quaternion.Euler(0,0,UnityEngine.Random.Range(0, 360))).GetComponent<Item>().rigidBody2D.AddForce(GameCore.RandomVector2(-11f, 11f, 6f, 20f), ForceMode2D.Impulse);
	}

	/// <summary>
	/// Instantiates the gold as a bunch of small items.
	/// </summary>
	public void InstantiateGold(Vector3 Position, float Amount){
		// Turns a gold amount into item drops, largest first, and adds any remainder below the
		// smallest drop directly.
		Item TempItem = null;
		// Breaks the amount into the largest item values first, all scaled by
		// masterGoldModifierItems. Whatever is below the 50 unit goes in directly through AddGold.
		while( Amount >= (50f * masterGoldModifierItems)){
			// Above 1999 a 1000-value item is always taken; between 1000 and 1999 it is only a 30%
			// chance.
			if( Amount > (1999f * masterGoldModifierItems)){
				TempItem = Instantiate (items[11]).GetComponent<Item>();
				Amount -= (1000f * masterGoldModifierItems);
			}
			else{
				// Example with modifier 1: 2500 always takes 1000 first, leaving 1500; 1500 then
				// takes another 1000 only 30% of the time.
				if( Amount > (1000f * masterGoldModifierItems) && UnityEngine.Random.Range(0f, 1f) < 0.3){
					TempItem = Instantiate (items[11]).GetComponent<Item>();
					Amount -= (1000f * masterGoldModifierItems);
				}
				else{
					// Smaller values are each tried on a 30% roll, so the same amount can come out
					// as different mixes of items.
					if ( Amount > (500f * masterGoldModifierItems) && UnityEngine.Random.Range(0f, 1f) < 0.3){
						TempItem = Instantiate (items[13]).GetComponent<Item>();
						Amount -= (500f * masterGoldModifierItems);
					}
					else{
						if( Amount > (250f * masterGoldModifierItems) && UnityEngine.Random.Range(0f, 1f) < 0.3){
							TempItem = Instantiate (items[4]).GetComponent<Item>();
							Amount -= (250f * masterGoldModifierItems);
						}
						else{
							if( Amount >= (100f * masterGoldModifierItems) && UnityEngine.Random.Range(0f, 1f) < 0.3){
								TempItem = Instantiate (items[3]).GetComponent<Item>();
								Amount -= (100f * masterGoldModifierItems);
							}
							else{
								// The final branch always subtracts when the loop is still
								// running, so every pass removes at least the 50 unit.
								if( Amount >= (50f * masterGoldModifierItems)){
									TempItem = Instantiate (items[2]).GetComponent<Item>();
									Amount -= (50f * masterGoldModifierItems);
								}
							}	
						}	
					}	
				}
			}
			// Each drop spawns near the point, with a small random offset.
			TempItem.myTransform.position = Position + GameCore.RandomVector3(-0.1f, 0.1f, -0.1f, 0.1f, 0f);
			// Each drop flies out with a random impulse.
			TempItem.rigidBody2D.AddForce(GameCore.RandomVector2(-11f, 11f, 6f, 18f), ForceMode2D.Impulse);
		}
		// Example with modifier 1: 120 can give items[3] (100) and add 20, or items[2] twice (100)
		// and add 20. The remainder goes through AddGold, which also applies masterGoldModifier
		// and the speed factor.
		if (Amount > 0)
			AddGold(Amount);
	}

    /// <summary>
    /// Spawns one item by CrateItem type, with an optional impulse.
    /// </summary>
    public void InstantiateItem(Vector3 Position, CrateItem ItemType, float ForceX = 0, float ForceY = 0)
    {
        GameObject TempItem;
        // The enum value is used as the index into items.
        TempItem = Instantiate(items[(int)ItemType]);
        TempItem.transform.position = Position;
        // Force is applied only when both parts are nonzero.
        if(ForceX != 0 && ForceY != 0)
             TempItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(ForceX, ForceY), ForceMode2D.Impulse);
    }

	/// <summary>
	/// Spawns a hard slasher at the fixed right-side spawn point, at prefab scale.
	/// </summary>
	public void InstantiateHardSlasher() 
	{
		EnemyController Enemy = enemyPoolHardSlasher.GetObject().GetComponent<EnemyController>();
		// Fixed spawn point shared by all Normal mode enemies.
		Enemy.transform.position = new Vector3(10.5f, -3.25f, 0f); 
		Enemy.Enable ();
	}

	/// <summary>
	/// Spawns a fast slasher at the same fixed point, at prefab scale.
	/// </summary>
	public void InstantiateFastSlasher() 
	{
		EnemyController Enemy = enemyPoolFastSlasher.GetObject().GetComponent<EnemyController>();
		Enemy.transform.position = new Vector3(10.5f, -3.25f, 0f);
		Enemy.Enable (); 
	}

	/// <summary>
	/// Spawns a regular slasher from enemyPoolHard with a random size.
	/// </summary>
	public void InstantiateSlasher() 
	{
		EnemyController Enemy = enemyPoolHard.GetObject().GetComponent<EnemyController>();
		Enemy.transform.position = new Vector3(10.5f, -3.25f, 0f); 
		// Pooled enemies get a new scale each spawn, 0.82 to 0.88.
		float scale = UnityEngine.Random.Range(0.82f, 0.88f);
		Enemy.transform.localScale = new Vector3(scale, scale, 1f);
		Enemy.Enable ();
	}

	/// <summary>
	/// Spawns a regular puncher with scale 0.74 to 0.8.
	/// </summary>
	public void InstantiatePuncher() 
	{
		EnemyController Enemy = enemyPool.GetObject().GetComponent<EnemyController>();
		Enemy.transform.position = new Vector3(10.5f, -3.25f, 0f);
		float scale = UnityEngine.Random.Range(0.74f, 0.8f);
		Enemy.transform.localScale = new Vector3(scale, scale, 1f);
		Enemy.Enable ();
	}

	/// <summary>
	/// Spawns a hard puncher with scale 0.77 to 0.84.
	/// </summary>
	public void InstantiateHardPuncher() 
	{
		EnemyController Enemy = enemyPoolHardPuncher.GetObject().GetComponent<EnemyController>();
		Enemy.transform.position = new Vector3(10.5f, -3.25f, 0f);
		float scale = UnityEngine.Random.Range(0.77f, 0.84f);
		Enemy.transform.localScale = new Vector3(scale, scale, 1f);
		Enemy.Enable ();
	}

	/// <summary>
	/// Launches a wave from the player toward the right.
	/// </summary>
	public void InstantiateWaveAttack(bool LargeMode = false)
	{
		GameObject TempWave;
		// Three or more uber counts use the ultra wave prefab.
		if (player.uberCount >= 3)
			TempWave = Instantiate(waveAttackUltra);
		else
			TempWave = Instantiate(waveAttack);
			
		// Scales the wave by 1.4, applied to whichever prefab was chosen.
		if (LargeMode) TempWave.transform.localScale *= 1.4f;
		TempWave.transform.position = player.myTransform.position;
		// One strong impulse to the right.
		TempWave.GetComponent<Rigidbody2D>().AddForce(new Vector2(35f, 0), ForceMode2D.Impulse);
	}

	/// <summary>
	/// Swings the stick: pays its cost, hits nearby projectiles at once, then starts the delayed
	/// effect that hits enemies and projectiles further away.
	/// </summary>
	public void SwingStick(float chargeMode = 0f)
	{
		// Swinging without a recharged stick costs a full rage point.
		if(player.swing < 1f)
		{
			RemoveRage(1f);
		}
		
		// Logged for every swing.
		googleAnalytics.LogEvent("Attack", "Use", "SwingStick", 1);
		// A charged swing leaves some recharge (0.2 per charge level); an uncharged one empties
		// it.
		player.swing = 0.2f * (chargeMode);
		// The swing animation is triggered before any hits are applied.
		player.animator.SetTrigger("StickAttack");
		GameCore.core.PlaySound("Grunt", UnityEngine.Random.Range(0.95f,1.2f));
		// Blocks new puck charges until the stick delay has passed.
		attackTimer = masterStickAttackDelay;
		ProgressManager.AddStickSwung(1f);
		
		
		// Uses a box 3.5 forward, 3.5 vertical and 2 behind the player.
		foreach (Projectile projectile in projectiles)
		{
			// First pass: hits nearby projectiles at once. The delayed pass in StickSwingEffect
			// hits a wider area again.
			if (!projectile.disabled && !projectile.dying && NearPlayerVariable((Vector2)projectile.transform.position, 3.5f, 3.5f, 2f))
			{
				ProgressManager.AddStickHits(1f);
				projectile.Hit (false, false, 1f); // Hit.
			}
		}
		
		// Enemy hits, mega attacks and waves follow about 0.275 s later.
		StartCoroutine(StickSwingEffect(chargeMode));
        // The sphere grows with charge: 1.25 for one tier and 1.5 for two.
        StartCoroutine(player.ShowSphere(1.0f + 0.25f * chargeMode));
	}

	/// <summary>
	/// The delayed part of a swing: it rolls for a mega attack or a normal area hit, then for a
	/// wave attack.
	/// </summary>
	public IEnumerator StickSwingEffect(float chargeMode)
	{
		// Scaled-time waits, so a pause holds the swing.
		yield return wait0_2;
		GameCore.core.PlaySound("Woosh2");
		// Example: charge 1 gives 1.2 and charge 2 gives 1.4.
		float chargeMultiplier = 1.0f + (chargeMode * 0.2f);
		yield return wait0_075;
		
		// Charged swings add sound, flash and statistics.
		if( chargeMode > 0)
		{
			GameCore.core.PlaySound("ChargeShot", player.myTransform.position);
			ProgressManager.AddChargedShots(1f);
			game.googleAnalytics.LogEvent("Attack", "Use", "ChargedStickAttack", 1);
			SpecialEffectController.specialEffects.InstantiateStickAttackFlash(player.myTransform.position - new Vector3(0.5f, 0f, 0f), 1f + (chargeMode - 1f) * 0.25f);
			// Only the second tier adds the white flash and shotgun sound.
			if(chargeMode > 1)
			{
				GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.325f);
				GameCore.core.PlaySound("Shotgun");
			}
            SpecialEffectController.specialEffects.CameraFlash(0.5f  * chargeMode, 0.5f * chargeMode);
		}
		
		
		// Charge raises the mega chance by 0.25 per charge level. Example: charge 2 adds 0.1
		// (multiplier 1.4).
		if (UnityEngine.Random.Range(0f, 1f) < (masterStickAttackHitScreenPercentage + (chargeMultiplier - 1f) * 0.25f)) // MEGA ATTACK!
		{
			// The critical chance is the stick critical value times the charge multiplier; a
			// critical mega hit deals 2 damage instead of 1.
			if (UnityEngine.Random.Range(0f, 1f) < (game.masterStickCriticalPercentage * chargeMultiplier))
			{
				// PerformCheck hits every enemy within 20 units of the world origin and every
				// projectile for 999.
				PerformCheck(2f);
			}
			else 
			{
				PerformCheck(1f);
			}
			
			GameCore.core.PlaySound("Shotgun");
			SpecialEffectController.specialEffects.ShakeCamera(0.15f, 0.18f, 10, true);
			GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.5f);
			DisplayController.display.FlashSpecial("Mega Stick!", 0f, 3.5f);
		}
		else
		{
			// Critical factor for the normal hit; 1 or 2.
			int Damage = 1;
			
			// Counts enemies and projectiles hit, for statistics.
			int Targets = 0;
			// Same critical chance as the mega branch.
			if (UnityEngine.Random.Range(0f, 1f) < game.masterStickCriticalPercentage * chargeMultiplier)
			{
				
				Damage = 2;
			}
			
			// Example: charge 1 reaches 5.25 units forward, plus 0.125 more for enemies.
			float Distance = 4.75f + 0.5f * chargeMode;
			// Scans every active enemy in the listed pools.
			foreach (ObjectPooler pool in enemyPools)
			{
				foreach (GameObject entry in pool.objects)
				{
					if (entry.activeInHierarchy)
					{
						EnemyController enemyController = entry.GetComponent<EnemyController>();
						// Enemies use a 4-unit vertical band and a 2.5 reach behind the player.
						if (!enemyController.disabled && NearPlayerVariable((Vector2)enemyController.myTransform.position, Distance + 0.125f, 4f, 2.5f))
						{
							Targets++;
							// Damage is the stick damage times the critical factor, plus the
							// charge level. HitEnemySwing marks it critical when the critical
							// factor rolled 2.
							StartCoroutine(HitEnemySwing(enemyController, player.myTransform.position + new Vector3(2f, 0f, 0f), masterStickDamage * Damage + chargeMode, Damage == 2));
						}
					}
				}
			}
			// Projectiles use Distance both forward and vertically, with 3 units behind the
			// player.
			foreach (Projectile projectile in projectiles)
			{
				if (!projectile.disabled && !projectile.dying && projectile.myTransform != null
				    && NearPlayerVariable((Vector2)projectile.myTransform.position, Distance, Distance, 3f))
				{
					Targets++;
					projectile.Hit (false, false, 1f); // Hit.
				}
			}
			// Added after both loops, as one count.
			ProgressManager.AddStickHits(Targets);
		}
		
		// Fires on a roll plus half of the charge bonus (charge 1 adds 0.1), or always while the
		// magic stick's WaveMode runs.
		if (UnityEngine.Random.Range(0f, 1f) < masterStickAttackFiresWavePercentage + (chargeMultiplier - 1f) * 0.5f || player.WaveMode > 0f) // WAVE ATTACK!!
		{
			// Wave damage doubles by chance, when charged (charge 1 adds 0.2), or always at
			// uberCount 3.
			bool DoubleDamage = UnityEngine.Random.Range(0f, 1f) < masterWaveAttackDoubleDamagePercentage + (chargeMultiplier - 1f) || player.uberCount >= 3;
			// Base wave damage; doubled below when DoubleDamage is set.
			float Damage = masterWaveAttackDamage;
			if (DoubleDamage)
			{
				Damage *= 2;
				DisplayController.display.FlashSpecial("Mega Wave!", 0f, 3.5f);
				
				foreach (Projectile projectile in projectiles)
				{
					// The double wave uses a 3.5 vertical band, wider than the 3 of a normal wave.
					if (!projectile.disabled && !projectile.dying && NearPlayerVariable((Vector2)projectile.myTransform.position, 20f, 3.5f, 3f))
					{
						// The delay grows with horizontal distance, so the hits ripple outward
						// with the wave.
						projectile.HitDelay (false, false, Damage, Mathf.Abs(player.myTransform.position.x - projectile.myTransform.position.x) * 0.015f); // Hit.
					}
				}
			}
			else
			{
				// Normal wave: same 20-unit reach with a 3-unit vertical band.
				foreach (Projectile projectile in projectiles)
				{
					// Example: a projectile 10 units away is hit after 0.15 s.
					if (!projectile.disabled && !projectile.dying && NearPlayerVariable((Vector2)projectile.myTransform.position, 20f, 3f, 3f))
					{
						projectile.HitDelay (false, false, Damage, Mathf.Abs(player.myTransform.position.x - projectile.myTransform.position.x) * 0.015f); // Hit.
					}
				}
			}
			
			GameCore.core.PlaySound("Shield");
			GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.3f);
			// Waves from magic stick mode do not show the surprise message.
			if(player.WaveMode <= 0f)
				DisplayController.display.FlashSpecial("Surprise Wave!", 0f, 3.5f);
			// The wave visual uses the large size when damage is doubled.
			InstantiateWaveAttack(DoubleDamage);
			// Enemies, the goalie and a low boss are hit with delays by horizontal distance, up to
			// 100 targets.
			HarmEnemiesNearDelay(player.myTransform.position, 20f, Damage, 100, true, 0.015f);
		}
	}

	/// <summary>
	/// Shows the critical message at once, then applies the hit 0.15 s later.
	/// </summary>
	public IEnumerator HitEnemySwing(EnemyController Enemy, Vector3 Location, float Damage, bool Critical)
	{
		if (Critical)
		{
			DisplayController.display.FlashSpecial("Critical Hit!", 0.15f, 1.5f);
			ProgressManager.AddCriticalStickHits(1f);
		}
		// The delay lines the hit up with the swing animation.
		yield return wait0_15;
		
		HitEnemy(Enemy, Location, Damage, true);
	}

	/// <summary>
	/// Damages an enemy. When the player caused it, it also adds combo and rage, counts the hit and
	/// clears the miss streak; effects always play.
	/// </summary>
	public void HitEnemy(EnemyController Enemy, Vector3 Position, float Damage, bool PlayerCaused)
	{
		Enemy.Hit(Damage);
		// Damage from sources the player did not cause gives no combo, rage or statistics.
		if (PlayerCaused)
		{
			ApplyCombo();
			// Example: 3 damage gives 0.15 before the rage gain factor.
			AddRage(0.050f * Damage);
			ProgressManager.AddEnemiesHit(1f);
			// Any player hit on an enemy ends the miss streak.
			puckMissCounter = 0;
		}
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, Damage);
		// Example: damage 2 spawns 5 blood particles; any fraction is dropped by the cast.
		SpecialEffectController.specialEffects.InstantiateBlood(Position, 1 + (int)Damage * 2);
	}

	/// <summary>
	/// Waits Delay seconds in scaled time, then applies HitEnemy.
	/// </summary>
	private IEnumerator HitEnemyDelay(EnemyController Enemy, Vector3 Position, float Damage, bool PlayerCaused, float Delay)
	{
		yield return new WaitForSeconds(Delay);
		HitEnemy(Enemy, Position, Damage, PlayerCaused);
	}

	/// <summary>
	/// Plays the shield hit feedback and counts one deflected puck.
	/// </summary>
	public void ShieldHit(Vector3 Position)
	{
		GameCore.core.PlaySound("ShieldHit", Position, UnityEngine.Random.Range(0.9f,1.1f));
		SpecialEffectController.specialEffects.InstantiateStarburstSmall(Position);
		ProgressManager.AddPucksDeflected(1f);
	}

	/// <summary>
	/// Boss hits always count as player-caused: combo, rage and statistics.
	/// </summary>
	public void HitJamboni(JamboniController Enemy, Vector3 Position, float Damage)
	{
		Enemy.Hit(Damage);
		ApplyCombo();
		AddRage(0.050f * Damage);
		ProgressManager.AddEnemiesHit(1f);
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, Damage);
		SpecialEffectController.specialEffects.InstantiateBlood(Position, 1 + (int)Damage * 2);
	}

	/// <summary>
	/// Same as HitJamboni, but with electric sparks instead of blood.
	/// </summary>
	public void HitBlimpBoss(BlimpController Enemy, Vector3 Position, float Damage)
	{
		Enemy.Hit(Damage);
		ApplyCombo();
		AddRage(0.050f * Damage);
		ProgressManager.AddEnemiesHit(1f);
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, Damage);
		SpecialEffectController.specialEffects.InstantiateElectricSparks (Position, 1 + (int)Damage * 2);
	}

	/// <summary>
	/// Breaks a bottle. An air hit (or any hit while invincible) rewards rage and combo; a ground
	/// or player hit counts as a miss. A molotov also burns enemies nearby.
	/// </summary>
	public void HitBottle (Projectile Bottle, Vector3 Location, bool HitGround, bool HitPlayer, bool isMolotov)
	{
		// Integer range picks BottleBreak1 or BottleBreak2.
		GameCore.core.PlaySound("BottleBreak" + UnityEngine.Random.Range(1,3).ToString(), Location, UnityEngine.Random.Range(0.9f,1.05f));
		// Shots fired during invincibility still count as kills even when they hit the player.
		if (!HitGround && (!HitPlayer || player.invincible))
		{
			AddRage(0.1f * masterBottleRageMultiplier);
			ApplyCombo();
			ProgressManager.AddBottlesKilled(1f);
		}
		else
		{
			// Misses are not counted once the game is over.
			if (!gameOver)
				ProgressManager.AddBottlesMissed(1f);
		}
		// Only air breaks show a starburst.
		if (!HitGround)
			SpecialEffectController.specialEffects.InstantiateStarburst(Location, 1f);
		
		GameObject tempPiece;
		Rigidbody2D tempRigidbody;
		// Exactly three pieces, one per bottlePieces sprite.
		for ( int x = 0; x < 3; x ++)
		{
			tempPiece = Instantiate(bottlePiece);
			tempPiece.transform.position = Location;
			tempRigidbody = tempPiece.GetComponent<Rigidbody2D>();
			tempPiece.GetComponent<SpriteRenderer>().sprite = bottlePieces[x];
		tempRigidbody.AddForce(	GameCore.RandomVector2(-2f, 2f, -2f, 2f), 
		       					ForceMode2D.Impulse);
			tempRigidbody.AddTorque(UnityEngine.Random.Range(-8,8));
		}
		// A molotov burns instead of splashing beer.
		if (isMolotov)
		{
			SpecialEffectController.specialEffects.InstantiateFireSplash(Location, 1.1f);
			// Ground breaks reach 3 units and air breaks 3.75. The burn is player-caused unless
			// the bottle hit the player.
			if (HitGround)
				HarmEnemiesNear(Location, 3f, 1f, 100, !HitPlayer);
			else
				HarmEnemiesNear(Location, 3.75f, 1f, 100, !HitPlayer);
			
			GameCore.core.PlaySound("Fireball", Location, UnityEngine.Random.Range(1.1f, 1.25f));
		}
		else
		{
			// Beer spray follows the bottle's last velocity.
			SpecialEffectController.specialEffects.InstantiateBeer(Location, Bottle.rigidBody2D.velocity, HitGround, 1f, 7, 0.7f);
			Instantiate(beerSplash, Location, Quaternion.identity);
		}
	}

	/// <summary>
	/// Breaks a crate. An air hit rewards and drops an item; a ground hit may drop one by the
	/// missed-crate chance.
	/// </summary>
	public void HitCrate (Projectile Crate, Vector3 Location, bool HitGround, int Type)
	{
		GameCore.core.PlaySound("CrateBreak1", Location, UnityEngine.Random.Range(0.9f,1.05f));
		// Any hit that is not the ground counts as a kill.
		if (!HitGround)
		{
			AddRage(0.15f);
			ApplyCombo();
			SpecialEffectController.specialEffects.InstantiateStarburst(Location, 1f);
			ProgressManager.AddCratesKilled(1f);
			// Uses the full item table, with no force.
			InstantiateItem(Location, false, Vector2.zero);
		}
		else
		{
			// Missed crates after game over are neither counted nor given a second chance.
			if (!gameOver)
			{
				ProgressManager.AddCratesMissed(1f);
				// Example: the Janitor pet with boost 0 gives a 25% chance.
				if(UnityEngine.Random.Range(0f, 1f) < masterMissedCratesReleaseItemPercentage)
				{
					DisplayController.display.FlashSpecial("Lucky Break!", 0f, 2.5f);
					SpecialEffectController.specialEffects.InstantiateStarburst(Location, 1f);
					InstantiateItem(Location, false, Vector2.zero);
				}
			}
		}
		Sprite[] Pieces;
		// Type 1 uses the first sprite set; any other type uses the second.
		if (Type == 1)
			Pieces = cratePieces;
		else
			Pieces = cratePieces2;
		
		GameObject tempPiece;
		Rigidbody2D tempRigidbody;
		// One piece per sprite in the chosen set.
		for ( int x = 0; x < Pieces.Length; x ++)
		{
			tempPiece = Instantiate(cratePiece);
			tempPiece.transform.position = Location;
			tempRigidbody = tempPiece.GetComponent<Rigidbody2D>();
			tempPiece.GetComponent<SpriteRenderer>().sprite = Pieces[x];
		tempRigidbody.AddForce(GameCore.RandomVector2(-2f, 2f, -2f, 2f), 
		       ForceMode2D.Impulse);
			tempRigidbody.AddTorque(UnityEngine.Random.Range(-8,8));
		}
		
		Instantiate(crateBreak, Location, Quaternion.identity);
		SpecialEffectController.specialEffects.InstantiateBeer(Location, Crate.rigidBody2D.velocity, HitGround, 1f, 5, 0.8f);
	}

	/// <summary>
	/// Explodes a keg: rewards an air kill, damages enemies and non-keg projectiles in a square,
	/// and scatters pieces.
	/// </summary>
	public void HitKeg (Projectile Keg, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		float Scale = 1f;
		// The large keg scales every effect by 1.5.
		if (Keg.type == "KegL")
			Scale = 1.5f;
		GameCore.core.PlaySound("Explosion", Location, UnityEngine.Random.Range(0.85f, 1.05f));
		// Ground blasts give no reward, and neither do player hits unless the player is
		// invincible.
		if (!HitGround)
		{
			if (!HitPlayer || player.invincible)
			{
				AddRage(0.2f);
				ApplyCombo();
				ProgressManager.AddKegsKilled(1f);
				// Example: keg damage 2 gives a shake strength of 0.16 × 3 × 0.333, about 0.16,
				// for a normal keg.
				SpecialEffectController.specialEffects.ShakeCamera(0.13f * Scale, 0.16f * ((masterKegDamage + 1) * 0.333f) * Scale, (int)(9f * Scale), true);
			}
		}
		
		// Flashes and beer spray only for air blasts.
		if (!HitGround)
		{
			SpecialEffectController.specialEffects.InstantiateStarburst(Location, 7f * Scale, new Color(1f,1f,0.5f,0.7f));
			SpecialEffectController.specialEffects.InstantiateStarburst(Location, 4.5f * Scale, new Color(1f,1f,1f,0.7f));
			SpecialEffectController.specialEffects.InstantiateBeer(Location, Keg.rigidBody2D.velocity, true, 3f* Scale, (int)(15f * Scale), 0.85f);
			Instantiate(beerSplashBig, Location, Quaternion.identity);
		}
		// The blast radius grows by 3 per unit of scale above 1: 4.25 for normal kegs, 5.75 for
		// the large one.
		HarmEnemiesNear(Location, 4.25f + (Scale - 1f) * 3f, masterKegDamage, 100, !HitPlayer);
		// Blast hits use masterKegDamage. Kegs are left out, so one blast doesn't set off other
		// kegs.
		foreach (Projectile projectile in projectiles)
		{
			// Kegs are excluded from the blast so they do not set each other off in a loop.
			if (!projectile.disabled && !projectile.dying && projectile.type != "Keg" && projectile.type != "BKeg" && projectile.type != "KegL"
			    && Near((Vector2)projectile.myTransform.position, (Vector2)Location, 4.25f + (Scale - 1f) * 3f))
			{
				projectile.Hit (false, false, masterKegDamage); // Hit with Keg Damage.
			}
		}
		
		GameObject tempPiece;
		Rigidbody2D tempRigidbody;
		// Each of the six pieces spawns with a 50% chance, scaled with the keg.
		for ( int x = 0; x < 6; x ++)
		{
			// Each piece has its own roll.
			if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
			{
				tempPiece = Instantiate(kegPiece);
				tempPiece.transform.position = Location;
				tempRigidbody = tempPiece.GetComponent<Rigidbody2D>();
				tempPiece.GetComponent<SpriteRenderer>().sprite = kegPieces[x];
				// Scales the pieces like the blast.
				tempPiece.transform.localScale *= Scale;
				tempRigidbody.AddForce(	GameCore.RandomVector2(-12f, 12f, -12f, 12f), 
				                       ForceMode2D.Impulse);
				tempRigidbody.AddTorque(UnityEngine.Random.Range(-25,25), ForceMode2D.Impulse);
			}
		}
	}

	/// <summary>
	/// Explodes a keg dropped from a blimp. It is smaller than a keg blast, leaves crates alone,
	/// and hurts the player when it lands near them.
	/// </summary>
	public void HitBlimpKeg (Projectile Keg, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		GameCore.core.PlaySound("Explosion", Location, UnityEngine.Random.Range(0.85f, 1.05f));
		if (!HitGround)
		{
			if (!HitPlayer || player.invincible)
			{
				AddRage(0.2f);
				ApplyCombo();
				ProgressManager.AddKegsKilled(1f);
				SpecialEffectController.specialEffects.ShakeCamera(0.13f, 0.16f * ((masterKegDamage + 1) * 0.333f), 9, true);
			}
		}

		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 7f, new Color(1f,1f,0.5f,0.7f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 4.5f, new Color(1f,1f,1f,0.7f));
		SpecialEffectController.specialEffects.InstantiateBeer(Location, Keg.rigidBody2D.velocity, true, 3f, 12, 0.8f);
		Instantiate(beerSplashBig, Location, Quaternion.identity);
		
		// Fixed 4-unit square; player-caused unless it hit the player.
		HarmEnemiesNear(Location, 4f, masterKegDamage, 100, !HitPlayer);
		
		// Crates are left out here, unlike HitKeg.
		foreach (Projectile projectile in projectiles)
		{
			if (!projectile.disabled && !projectile.dying && projectile.type != "Keg" && projectile.type != "BKeg" && projectile.type != "KegL" && projectile.type != "Cra" && projectile.type != "Cr2"
			    && Near((Vector2)projectile.myTransform.position, (Vector2)Location, 4f))
			{
				projectile.Hit (false, false, masterKegDamage); // Hit with Keg Damage.
			}
		}
		
		// A blimp keg that lands near the player hurts them, whoever dropped it.
		if(HitGround && NearPlayerVariable((Vector2)Location, 4f, 10f, 0f))
		{
			// Two damage; the boolean arguments are passed through to player.Hit.
			player.Hit(2, true, true);
		}

		GameObject tempPiece;
		Rigidbody2D tempRigidbody;
		for ( int x = 0; x < 6; x ++)
		{
			// Each piece spawns with 35% chance at 0.8 scale.
			if (UnityEngine.Random.Range(0f, 1f) < 0.35f)
			{
				tempPiece = Instantiate(kegPiece);
				tempPiece.transform.position = Location;
				tempRigidbody = tempPiece.GetComponent<Rigidbody2D>();
				tempPiece.GetComponent<SpriteRenderer>().sprite = kegPieces[x];
				tempPiece.transform.localScale *= 0.8f;
				tempRigidbody.AddForce(	GameCore.RandomVector2(-9f, 9f, -9f, 9f), 
				                       ForceMode2D.Impulse);
				tempRigidbody.AddTorque(UnityEngine.Random.Range(-15,15), ForceMode2D.Impulse);
			}
		}
	}

	/// <summary>
	/// Blows up an enemy, dealing 2 damage to other enemies nearby as player-caused hits.
	/// </summary>
	public void EnemyExplode(Vector3 Location)
	{
		DisplayController.display.FlashSpecial("Boom!", 0f, 3.5f);
		GameCore.core.PlaySound("Explosion", Location, UnityEngine.Random.Range(0.85f, 1f));
		SpecialEffectController.specialEffects.ShakeCamera(0.20f, 0.21f, 12, true);
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 8f, new Color(1f,1f,0.5f,0.7f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 6f, new Color(1f,1f,1f,0.7f));
		SpecialEffectController.specialEffects.InstantiateElectricSparks(Location, 15);
		// A 4.25-unit square around the explosion, up to 100 targets.
		HarmEnemiesNear(Location, 4.25f, 2f, 100, true);
	}

	/// <summary>
	/// Plays the tire wall hit and scatters five loose tires. It rewards rage and combo only while
	/// the player is invincible.
	/// </summary>
	public void HitTires (Projectile Tires, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		// Outside invincibility, tires give no reward.
		if (player.invincible)
		{
			AddRage(0.05f);
			ApplyCombo();
			SpecialEffectController.specialEffects.ShakeCamera(0.15f, 0.17f, 10, true);
		}
		GameCore.core.PlaySound("EnemyHit1", Location, UnityEngine.Random.Range(0.75f, 0.9f));
		GameCore.core.PlaySound("Thump", Location, UnityEngine.Random.Range(0.85f, 1f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 4.5f, new Color(1f,1f,1f,0.7f));
		GameObject tempTire;
		Rigidbody2D tempRigidbody;
		// Five tires, stacked half a unit apart.
		for ( int x = 0; x < 5; x ++)
		{
			tempTire = Instantiate(tire);
			tempRigidbody = tempTire.GetComponent<Rigidbody2D>();
			// Starts one unit below the hit point and rises 0.5 per tire.
			tempTire.transform.position = Location + new Vector3(0f, -1f + 0.5f * x);
			tempRigidbody.AddForce(	GameCore.RandomVector2(0f, 5f, 0f, 5f), 
			                        ForceMode2D.Impulse);
			tempRigidbody.AddTorque(UnityEngine.Random.Range(-10, 10));	
		}
	}

	/// <summary>
	/// Smashes a glass wall. It rewards unless it hit a player who is not invincible.
	/// </summary>
	public void HitGlass (Projectile Glass, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		// Same reward rule as bottles: any non-player hit, or any hit while invincible.
		if (player.invincible || !HitPlayer)
		{
			AddRage(0.05f);
			ApplyCombo();
		}
		// Hitting the player adds a camera shake and hit sound.
		if (HitPlayer)
		{
			SpecialEffectController.specialEffects.ShakeCamera(0.15f, 0.17f, 10, true);
			GameCore.core.PlaySound("EnemyHit1", Location, UnityEngine.Random.Range(0.9f, 1f));
		}
		GameCore.core.PlaySound("GlassSmash", Location, UnityEngine.Random.Range(0.5f,0.7f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 5f, new Color(1f,1f,1f,0.7f));
		Instantiate(glassBreak2, Location + new Vector3(0f, 0.25f), Quaternion.identity);
	}

	/// <summary>
	/// Knocks a light off its fixture: rewards rage and combo, then lets the lamp fall with
	/// physics.
	/// </summary>
	public void HitLight (Projectile Lamp, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		AddRage(0.2f);
		ApplyCombo();
		ProgressManager.AddLightsDestroyed(1f);
		GameCore.core.PlaySound("EnemyHit1", Location);
		GameCore.core.PlaySound("Spark", Location);
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 2f, Color.white);
		SpecialEffectController.specialEffects.InstantiateElectricSparks(Location, 18);
		// Detached so it falls freely instead of following its parent.
		Lamp.myTransform.SetParent(null);
		// Hides the fixture left behind.
		Lamp.myTransform.FindChild("Fixture").gameObject.SetActive(false);
		Rigidbody2D rigidBody2D = Lamp.GetComponent<Rigidbody2D>();
		// Switches the lamp to physics, pushes it right and spins it.
		rigidBody2D.isKinematic = false;
		rigidBody2D.AddForce(new Vector3(0.8f, 0f, 0f), ForceMode2D.Impulse);
		rigidBody2D.AddTorque(UnityEngine.Random.Range(-30f, 30f));
		// Falls a little faster than default gravity.
		rigidBody2D.gravityScale = 1.15f;
	}

	/// <summary>
	/// A fallen lamp's blast: damages enemies and projectiles in a square scaled by the radius
	/// multiplier. A zap lamp also hits everything on screen.
	/// </summary>
	public void HitLightGround (Projectile Lamp, Vector3 Location, bool HitGround, bool HitPlayer)
	{
		SpecialEffectController.specialEffects.InstantiateElectricSparks(Location, (int)(12 * masterLightDamageRadiusMultiplier));
		Instantiate(glassBreak, Location, Quaternion.identity);
		GameCore.core.PlaySound("GlassSmash", Location, UnityEngine.Random.Range(0.90f, 1f));
		// Example: the Electrician pet with boost 0 gives a 1.25 multiplier, so 5.94 units.
		HarmEnemiesNear(Location, masterLightDamageRadiusMultiplier * 4.75f, masterLightDamage, 100, true);
		// Projectiles are hit with the same radius and light damage.
		foreach (Projectile projectile in projectiles)
		{
			if (!projectile.disabled && !projectile.dying && Near((Vector2)projectile.myTransform.position, (Vector2)Location, masterLightDamageRadiusMultiplier * 4.75f))
			{
				projectile.Hit (false, false, masterLightDamage); // Hit with light damage.
			}
		}
		// Zap lamps add a second, map-wide hit for 1 damage.
		if (Lamp.type == "LigZ")
		{
			GameCore.core.PlaySound("Spark", Location, 0.575f);
			GameCore.core.PlaySound("Spark", Location, 0.65f);
			GameCore.core.PlaySound("Spark", Location, 0.5f);
			foreach (Projectile projectile in projectiles)
			{
				// Zap lights hit every projectile and every enemy on screen, whatever the
				// distance.
				projectile.Hit (false, false, 1f); // Hit with min damage.
			}
			// A 20-unit square around the world origin, as player-caused hits.
			HarmEnemiesNear(Vector3.zero, 20f, 1f, 100, true);
			Instantiate(glassZap, Location, Quaternion.identity);
			GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.325f);
			SpecialEffectController.specialEffects.ShakeCamera(0.2f, 0.24f * masterLightDamageRadiusMultiplier, 13, true);
			// Zap lamps score 750 and normal lamps 500, both through AddScore and its rage
			// multiplier.
			AddScore(750f);
		}
		else
		{
			SpecialEffectController.specialEffects.InstantiateStarburst(Location, 6f * masterLightDamageRadiusMultiplier, new Color(1f,1f,0.9f,0.7f));
			SpecialEffectController.specialEffects.ShakeCamera(0.25f, 0.28f * masterLightDamageRadiusMultiplier, 15, true);
			GameCore.core.FlashForeground(0f, 0.2f, Color.white, 0.25f);
			// Normal lamps get a bigger starburst and shake, scaled by the radius multiplier.
			AddScore(500f);
		}
	}

	/// <summary>
	/// Destroys a blimp: rewards rage and combo, and releases the hanging item.
	/// </summary>
	public void HitBlimp (Projectile Blimp, Vector3 Location)
	{
		AddRage(0.2f);
		ApplyCombo();
		SpecialEffectController.specialEffects.ShakeCamera(0.17f, 0.19f, 11, true);
		ProgressManager.AddBlimpsDestroyed(1f);
		GameCore.core.PlaySound("EnemyHit1", Location);
		GameCore.core.PlaySound("Explosion", Location, UnityEngine.Random.Range(0.8f, 0.95f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Location, 7f, GameCore.colorGoldenrod);
		SpecialEffectController.specialEffects.InstantiateElectricSparks(Location, 11);
		SpecialEffectController.specialEffects.InstantiateFireSplashSmall(Location, 1f);
		// Finds the item that InstantiateBlimp attached as a child.
		Item item  = Blimp.myTransform.GetComponentInChildren<Item>();
		// Gives the item physics again and detaches it, so it falls on its own.
		item.rigidBody2D.isKinematic = false;
		item.myTransform.SetParent(null);
	}

	/// <summary>
	/// Clears all charge state and effects; every throw or swing attempt ends with this.
	/// </summary>
	public void ResetPlayer()
	{
		// Emission to zero stops new charge particles.
		puckChargeParticles.emissionRate = 0;
		puckStart = false;
		puckTime = 0f;
		chargeLevel = 0;
        lastChargeLevel = 0;
		player.HideArrow();
		chargeSound.Stop();
		puckChargeParticlesDone.SetActive (false);
		puckChargeParticlesDone2.SetActive (false);
	}
	
	/// <summary>
	/// Fills rage with feedback; Damage scales the camera shake strength and length.
	/// </summary>
	public void EnragePlayer(int Damage)
	{
		GameCore.core.PlaySound("Grunt", 1.25f);
		// Example: Damage 1 gives 0.16, 0.15 and 11 shakes.
		SpecialEffectController.specialEffects.ShakeCamera(0.16f * Damage , 0.15f * Damage, 11 * Damage, true);
		// Calls through the static reference, which is this same instance.
		GameController.game.FillRage();
		GameCore.core.FlashForeground(0f, 0.2f, Color.red, 0.4f);
		GameCore.core.FlashForeground(0f, 0.2f, Color.yellow, 0.4f);
		DisplayController.display.FlashSpecial("Enraged!", 0f, 2f);
		ProgressManager.AddTimesEnraged(1f);
	}

	/// <summary>
	/// Chooses between using an item now and saving it for the item button.
	/// </summary>
	public void CollectItem(Item item)
	{
		// These item types, and anything with gold, are always used at once and never stored.
		if (item.type == "Poison" || item.type == "Slow" || item.type == "Case" || item.type == "Potion" || item.gold > 0f) // Always use.
		{
			UseItem(item);
		}
		else
		{
			// Save only if conditions are met (focusing on magic stick because of popularity).
			if ((savedItem == null && saveItem) 
			    || (item.type == "Ice" && savedItem == null && player.WaveMode > 0f) 
			    || (item.type == "Shield" && savedItem == null && player.ShieldMode > 0f))
			{
				SaveItem(item);
			}
			else
			{
				// Healing items are stored when the player is at full life, so they are not
				// wasted.
				if (savedItem == null && item.life > 0f && player.life == player.maxLife)
				{
					SaveItem(item);
				}
				else
				{
					UseItem(item);
				}
			}
		}
	}

	/// <summary>
	/// Stores the item for later: shows the pickup effect, marks it collected and puts it on the
	/// item button.
	/// </summary>
	public void SaveItem(Item item)
	{
		CollectItemEffect(item);
		savedItem = item;
		saveItem = false;
		// The item object is kept, not destroyed, until it is used from the button.
		item.collected = true;
		// Shows this item on the item button.
		itemButton.SetToItem(item);
	}

	/// <summary>
	/// Pickup feedback: player pulses, a collect effect, and sounds.
	/// </summary>
	public void CollectItemEffect(Item item, bool fromSaved = false)
	{
		game.player.collectEffectLegs.Pulse();
		game.player.collectEffectBody.Pulse();
		// A saved item plays its effect at the player, not where the item object is.
		if(fromSaved)
			SpecialEffectController.specialEffects.InstantiateCollectEffect(player.myTransform.position - new Vector3(0f, 1f, 0f));
		else
			SpecialEffectController.specialEffects.InstantiateCollectEffect(item.myTransform.position - new Vector3(0f, 1f, 0f));
		GameCore.core.PlaySound("Collect");
		if(item.type == "Case")
			GameCore.core.PlaySound("Spacey");
	}

	/// <summary>
	/// Applies an item's score, gold, message, life and type effect, then destroys it.
	/// </summary>
	public void UseItem(Item item, bool fromSaved = false)
	{
        CollectItemEffect(item, fromSaved);
		// Score and gold go through AddScore and AddGold, with their multipliers.
		game.AddScore(item.score);
		// Example: 10 gold with masterGoldModifierItems 1.5 becomes 15; AddGold then applies
		// masterGoldModifier and speed, since 15 is under 50.
		game.AddGold(item.gold * masterGoldModifierItems);
		// An immune poison skips both its message and its life change.
		if (item.type == "Poison" && UnityEngine.Random.Range(0f, 1f) < masterPoisonImmunityPercentage)
			DisplayController.display.FlashSpecial("Immune!", 0f, item.messageStrength);
		else
		{
			// "[]" in the message is replaced by the gold amount after the items modifier.
			DisplayController.display.FlashSpecial(item.message.Replace("[]", (item.gold  * masterGoldModifierItems).ToString()), 0f, item.messageStrength);
			game.AddLife(item.life);
		}
		if (item.type == "Potion")
		{
			game.SpeedPotion(6.3f, 2.5f);
		}
		else if (item.type == "Slow") 
		{
			GameCore.core.FlashForeground(0f, 0.5f, Color.white, 0.4f);
			// A lasting slowdown; a running speed potion overwrites it when it ends.
			game.speed -= 0.05f;
		}
		else if (item.type == "Case")
		{
			GameCore.core.FlashForeground(0f, 0.5f, new Color(1f, 1f, 0.4f), 0.6f);
            // Records the distance for case level rolls.
            game.casesCollected.Add(game.distance);
			ProgressManager.AddCasesCollected(1f);
			game.googleAnalytics.LogEvent("Item", "Collect", "Case", 1);
		}
		else if (item.type == "Poison") 
		{
			GameCore.core.FlashForeground(0f, 0.5f, new Color(0.2f, 1f, 0.2f), 0.6f);
			// At one life a poison only triggers the heartbeat, since AddLife keeps life at 1.
			if (game.player.life == 1)
				DisplayController.display.Heartbeat();
			ProgressManager.AddPoisonCollected(1f);
			// Example: level 23 sets the chance to 1, so every poison enrages.
			if (UnityEngine.Random.Range(0f, 1f) < masterPoisonEnragePercentage)
				EnragePlayer(1);
		}
		else if (item.type == "Ice")
		{
			// Example: base multiplier 1 gives 2 s of wave mode.
			game.MagicStick(2f * masterMagicStickTimeMultiplier);
        }
		else if (item.type == "Shield")
		{
			// Example: base amount 1 gives one shield hit.
			game.ShieldItem(1f * masterShieldProtectionAmount);
        }
		else if (item.type == "Grenade")
        {
            game.GrenadeItem();
        }
		// A saved item is cleared only when used from the button.
		if (fromSaved)
			savedItem = null;
		// The item's GameObject is always destroyed here.
		Destroy(item.gameObject);
	}

	/// <summary>
	/// Sets up the four special buttons from the equipped attacks: an availability check, cooldown,
	/// press handler and icon, or locks empty slots.
	/// </summary>
	public void InitializeSpecialButtons ()
	{
		// Slot numbers 0 to 3 match the keys in the equipped attacks table.
		for (int x = 0; x < 4; x++)
		{
			// Slots without an equipped attack are locked.
			if (core.profile.equippedSpecialAttacks.ContainsKey(x))
			{
				// The check reads live rage, life and Enforcer state each time it is called, so
				// availability changes during play.
				specialButtons[x].isAvailable = delegate (int attackNumber)
				{
					// The button is ready when rage meets the lowered requirement, and when life
					// can cover the cost or the attack is above level 1 at 1 life. Slot 2 is also
					// blocked while Enforcer is active.
					if(player.rage >= GameCore.core.profile.specialAttacks[core.profile.equippedSpecialAttacks[attackNumber]].modifierRageStart - game.masterSpecialRageRequirementModifier 
					   && (player.life > GameCore.core.profile.specialAttacks[core.profile.equippedSpecialAttacks[attackNumber]].modifierLife || (player.life == 1 && GameCore.core.profile.specialAttacks[core.profile.equippedSpecialAttacks[attackNumber]].level > 1f)) 
                       && (attackNumber != 2 || player.EnforcerMode == 0f)) // Enforcer.
                           return true;
                       else
                           return false;
                   };
				// Example: a 30 s base cooldown with no flat modifier at level 18 gives 30 × 0.9 =
				// 27 s.
				specialButtons[x].cooldownTime = (core.profile.specialAttacks[core.profile.equippedSpecialAttacks[x]].modifierCooldown - masterSpecialCooldownModifier) * masterSpecialCooldownPercentageModifier;
				specialButtons[x].isLocked = false;
                    // The handler looks up the attack name by slot when pressed.
                    specialButtons[x].onPress = delegate (int attackNumber)
                    {
                        SpecialAttack(GameCore.core.profile.equippedSpecialAttacks[attackNumber]);
				};
				// Tells the button which slot it belongs to.
				specialButtons[x].attackNumber = x;
				specialButtons[x].image.sprite = GameCore.core.storeIcons[core.profile.specialAttacks[core.profile.equippedSpecialAttacks[x]].iconNumber];
			}
			else
			{
				// Locked slots get no check, handler or icon.
				specialButtons[x].isLocked = true;
			}
		}
	}

	/// <summary>
	/// Starts wave mode, in which every swing fires a wave, for the given time.
	/// </summary>
	public void MagicStick(float Time)
	{
		player.WaveMode = Time;
		GameCore.core.PlaySound("Shield");
		GameCore.core.FlashForeground(0f, 0.25f, Color.cyan, 0.6f);
	}

	/// <summary>
	/// Sets the player's shield hit count.
	/// </summary>
	public void ShieldItem(float Hits)
	{
		player.ShieldMode = Hits;
		GameCore.core.PlaySound("Shield");
		GameCore.core.FlashForeground(0f, 0.25f, Color.blue, 0.6f);
	}

    /// <summary>
    /// Clears the screen: heavy damage to enemies near the origin and a 999 hit on every live
    /// projectile.
    /// </summary>
    public void GrenadeItem()
    {
        GameCore.core.PlaySound("Shotgun");
        GameCore.core.PlaySound("Fireball");
        GameCore.core.FlashForeground(0f, 0.5f, new Color(1f, 0.5f, 0f), 0.5f);
        SpecialEffectController.specialEffects.InstantiateFireSplash(Vector3.zero, 4.5f);
        // A 20-unit square around the world origin, with masterGrenadeDamage.
        HarmEnemiesNear(Vector3.zero, 20f, masterGrenadeDamage, 100, true);
        foreach (Projectile projectile in projectiles)
        {
            if (!projectile.disabled && !projectile.dying)
            {
				// 999 damage on every live projectile.
				projectile.Hit(false, false, 999f);
            }
        }
    }

	/// <summary>
	/// Increases the speed of the game for a set amount of time for a Factor.
	/// </summary>
	public void SpeedPotion(float Time, float Factor)
	{
		// Runs as a coroutine, so potions can overlap.
		StartCoroutine(SpeedPotionSub(Time, Factor));
	}
	
	/// <summary>
	/// Raises speed by Factor for Time seconds, eases back near the end, and restores the
	/// pre-potion speed when the last potion ends.
	/// </summary>
	public IEnumerator SpeedPotionSub(float Time, float Factor)
	{
		GameCore.core.PlaySound("SpeedUp");
		GameCore.core.PlaySound("Clap");
		GameCore.core.PlaySound("Shield");
		GameCore.core.PlaySound("Shotgun");
		GameCore.core.FlashForeground(0f, 0.25f, Color.cyan, 0.6f);
		// The camera flash lasts the whole potion.
		SpecialEffectController.specialEffects.CameraFlash(2f, Time);
		// The mode timer is shortened so scripted phases last the same distance at higher speed.
		gameModeTimer /= Factor;
		// The player runs its own potion effect with the same time and factor.
		StartCoroutine(player.SpeedPotion(Time, Factor));
		// A potion taken during another's boost starts from the speed before the first one.
		if (speedPotions++ == 0)
			speedBeforePotions = speed;
		// Every potion uses the speed from before the first, so overlapping potions do not
		// multiply each other.
		float originalSpeed = speedBeforePotions;
		// Example: 0.8 with factor 2.5 gives 2.
		speed = originalSpeed * Factor;
		// Holds the boosted speed, then eases back to normal over the last second. Example: factor
		// 2.5 at x = 0.5 gives 1.75 times normal speed. Only the last potion running eases.
		for(float x = Time; x >= 0 ; x -= 0.1f)
		{
			if (x < 1 && speedPotions == 1)
				speed = originalSpeed + originalSpeed * ((Factor - 1) * x);
			// About 64 steps of 0.1 s for a 6.3 s potion.
			yield return wait0_1;
		}
		// The last potion to end restores the speed from the start. Slow items picked up during
		// the boost are lost.
		if (--speedPotions == 0)
			speed = originalSpeed;
	}

	/// <summary>
	/// Starts a special attack unless the player is dying or the game is over.
	/// </summary>
	public void SpecialAttack(string Name)
	{
		if (!player.dying && !gameOver)
		{
			game.googleAnalytics.LogEvent("Attack", "Use", Name, 1);
			// The attack itself happens inside the swirl coroutine, after the freeze.
			StartCoroutine(AnimateSwirl(Name));
			// Using a special clears the miss streak.
			puckMissCounter = 0;
		}
	}

	/// <summary>
	/// Hits every enemy within 20 units of the world origin for Damage, and every live projectile
	/// for 999.
	/// </summary>
	public void PerformCheck(float Damage)
	{
		SpecialEffectController.specialEffects.InstantiateCheckFlash(player.myTransform.position - new Vector3(0.5f, 0f, 0f), 1f);
		// Up to 100 player-caused hits.
		HarmEnemiesNear(Vector3.zero, 20f, Damage, 100, true);
		foreach (Projectile projectile in projectiles)
		{
            if (!projectile.disabled && !projectile.dying)
            {
				// Projectiles are destroyed whatever Damage was passed.
				projectile.Hit(false, false, 999f); // Hit.
            }
		}
	}

	/// <summary>
	/// Enforcer burst: 2 damage to enemies within 7 units of the player.
	/// </summary>
	public void PerformEnforcerBoom()
	{
		GameCore.core.PlaySound("Shotgun");
		SpecialEffectController.specialEffects.CameraFlash(1f, 1f);
		SpecialEffectController.specialEffects.ShakeCamera(0.15f, 0.18f, 10, true);
		GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.7f);
		DisplayController.display.FlashSpecial("Enforced!", 0f, 3.5f);
		SpecialEffectController.specialEffects.InstantiateStarburst(player.myTransform.position, 12f, new Color(0.5f, 1f, 0.5f, 0.8f));
		// Square reach of 7 units around the player.
		HarmEnemiesNear(player.myTransform.position, 7f, 2f, 100, true);
	}

	/// <summary>
	/// Shield burst: damages enemies within 5 units by masterShieldDamage.
	/// </summary>
	public void PerformShieldBoom()
	{
		GameCore.core.PlaySound("Explosion");
		SpecialEffectController.specialEffects.CameraFlash(1f, 1f);
		SpecialEffectController.specialEffects.ShakeCamera(0.15f, 0.18f, 10, true);
		GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.5f);
		SpecialEffectController.specialEffects.InstantiateStarburst(player.myTransform.position, 8f, new Color(1f, 1f, 1f, 0.7f));
		// masterShieldDamage is 0 unless level 17 or data raise it.
		HarmEnemiesNear(player.myTransform.position, 5f, masterShieldDamage, 100, true);
	}

	/// <summary>
	/// Applies instant hits to live enemies in a square around Position, up to MaxTargets. The
	/// goalie and bosses are not checked here.
	/// </summary>
	public void HarmEnemiesNear(Vector3 Position, float Distance, float Damage, int MaxTargets, bool PlayerCaused)
	{
		foreach (ObjectPooler pool in enemyPools)
		{
			foreach (GameObject entry in pool.objects)
			{
				if (entry.activeInHierarchy)
				{
					EnemyController enemyController = entry.GetComponent<EnemyController>();
					// Skips dying enemies only; the stick swing's scan checks disabled instead.
					if (!enemyController.dying && Near((Vector2)enemyController.myTransform.position, (Vector2)Position, Distance))
					{
						HitEnemy(enemyController, enemyController.myTransform.position, Damage, PlayerCaused);
						MaxTargets--;
						// MaxTargets counts down; passing 0 or a negative value removes the limit.
						if (MaxTargets == 0)
							return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Like HarmEnemiesNear, but each hit is delayed by horizontal distance times delayMultiplier,
	/// and the goalie and current boss are included.
	/// </summary>
	public void HarmEnemiesNearDelay(Vector3 Position, float Distance, float Damage, int MaxTargets, bool PlayerCaused, float delayMultiplier)
	{
		foreach (ObjectPooler pool in enemyPools)
		{
			foreach (GameObject entry in pool.objects)
			{
				if (entry.activeInHierarchy)
				{
					EnemyController enemyController = entry.GetComponent<EnemyController>();
					if (!enemyController.dying && Near((Vector2)enemyController.myTransform.position, (Vector2)Position, Distance))
					{
						// Example: an enemy 10 units away with multiplier 0.015 is hit 0.15 s
						// later.
						StartCoroutine(HitEnemyDelay(enemyController, enemyController.myTransform.position, Damage, PlayerCaused, Mathf.Abs(enemyController.myTransform.position.x - Position.x) * delayMultiplier));
						MaxTargets--;
						if (MaxTargets == 0)
							return;
					}
				}
			}
		}
		// Goalie and bosses are hit as well, but only here in the delayed version, and bosses only
		// while below y = 0.
		if (BossManager.bossManager.goalie.gameObject.activeInHierarchy && Near((Vector2)BossManager.bossManager.goalie.myTransform.position, (Vector2)Position, Distance))
		{
			BossManager.bossManager.goalie.HitDelay(Damage, Mathf.Abs(BossManager.bossManager.goalie.myTransform.position.x - Position.x) * delayMultiplier);
		}
		// Bosses need both a boss type and its object.
		if (BossManager.bossManager.currentBoss != Boss.None && BossManager.bossManager.currentBossObject != null)
		{
			Vector3 Pos = BossManager.bossManager.currentBossObject.transform.position;
			// Uses the boss's position when the hit is made, not when it lands.
			if (Pos.y < 0f && Near((Vector2)BossManager.bossManager.currentBossObject.transform.position, (Vector2)Position, Distance))
			{
				switch (BossManager.bossManager.currentBoss)
				{
				case Boss.Jamboni: BossManager.bossManager.currentBossObject.GetComponent<JamboniController>().HitDelay(Damage, Mathf.Abs(BossManager.bossManager.currentBossObject.transform.position.x - Position.x) * delayMultiplier); break;
				case Boss.Blimp: BossManager.bossManager.currentBossObject.GetComponent<BlimpController>().HitDelay(Damage, Mathf.Abs(BossManager.bossManager.currentBossObject.transform.position.x - Position.x) * delayMultiplier); break;
				}
			}
		}
		return;
	}

	/// <summary>
	/// Freezes the game for a swirl animation, fires the special attack, then plays the swirl out.
	/// </summary>
	private IEnumerator AnimateSwirl(string Name)
	{
		swirl.SetActive(true);
		float rotation = 0f;
		float t = 0f;
		// Every child sprite is faded together.
		SpriteRenderer[] sprites = swirl.GetComponentsInChildren<SpriteRenderer>();
		ParticleSystem particle = swirl.GetComponent<ParticleSystem>();
		// The first sprite's color is the target for the fade in and is restored at the end.
		Color originalColor = sprites[0].color;
		
		// Real time drives the animation, since timeScale is 0 during the freeze.
		float lastTime = Time.realtimeSinceStartup;
		// Grows 0.04 per frame in, then 0.28 per frame out.
		float scale = 2.5f;
		
		swirl.transform.position = player.myTransform.position + new Vector3(-0.4f, 0f, 0f);
		// Freezes the game for the swirl and advances it on real time, since Time.deltaTime is
		// zero while paused.
		Time.timeScale = 0f;
		paused = true;
		// Runs about 0.275 s of real time.
		while(t < 0.275f)
		{
			rotation -= 20f;
			scale += 0.04f;
			// Fades in: t × 3.636 reaches 1 at 0.275 s.
			Color newColor = Color.Lerp(Color.clear, originalColor, t * 3.636f);
			foreach (SpriteRenderer sprite in sprites)
			{
				sprite.color = newColor;
			}
			// Particles are stepped by hand with real time, since they don't update when time is
			// frozen.
			particle.Simulate(Time.realtimeSinceStartup - lastTime, false, false);
			swirl.transform.localRotation = Quaternion.Euler(0f, 0f, rotation);
			swirl.transform.localScale = new Vector3(scale, scale, 1f);
			// Real time since the last step.
			t += Time.realtimeSinceStartup - lastTime;
			lastTime = Time.realtimeSinceStartup;
			StartCoroutine(core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(0.015f));
			// Continues on the next frame.
			yield return 0;
		}
		// The freeze ends before costs are paid and the attack fires.
		Time.timeScale = 1f;
		paused = false;
		t = 0f;
		
		// Rage and life costs are paid after the freeze, once the attack actually fires.
		SpendRage(core.profile.specialAttacks[Name].modifierRage * (1f - masterSpecialRageCostModifier));
        // Life costs never kill: they are skipped at 1 life. A negative cost heals.
        if (core.profile.specialAttacks[Name].modifierLife > 0 && player.life != 1)
				player.Hit((int) core.profile.specialAttacks[Name].modifierLife, false, false);
		else if (core.profile.specialAttacks[Name].modifierLife < 0)
				AddLife(-core.profile.specialAttacks[Name].modifierLife);
		
		// Shared feedback for every attack.
		GameCore.core.PlaySound("Shotgun");
		GameCore.core.FlashForeground(0f, 0.3f, Color.white, 0.7f);
		SpecialEffectController.specialEffects.ShakeCamera(0.21f, 0.26f, 13, true);
		
		// Attack names with no case here still pay costs and show feedback.
		switch (Name)
		{
		case "PuckStorm":
			{
				ProgressManager.AddSpecialPuckStorm(1f);
				DisplayController.display.FlashSpecialAnnounce("PuckStorm!");
				SpecialEffectController.specialEffects.CameraFlash(2.25f, 1.25f);
				SpecialEffectController.specialEffects.InstantiatePuckStormEffect(player.myTransform.position + new Vector3(1f, -0.6f, 0f));
				// Throws modifierPrimary pucks at once, each through ThrowPuck with PuckStorm set.
				for (int x = 0; x < core.profile.specialAttacks[Name].modifierPrimary; x++) 
					ThrowPuck(Vector2.zero, GameCore.RandomVector2(-2.65f, -1f, -0.1f, -1.45f), false, true);
				break;
			}
		case "Howitzer":
			{
				ProgressManager.AddSpecialHowitzer(1f);
				SpecialEffectController.specialEffects.CameraFlash(1.25f, 1.0f);
				DisplayController.display.FlashSpecialAnnounce("The Howitzer!");
				SpecialEffectController.specialEffects.InstantiateFireSplash(player.myTransform.position + new Vector3(0f, 1f, 0f), 2.25f);
				// A cheaper Howitzer gives 4 shots, the standard one 3.
				if(core.profile.specialAttacks[Name].modifierRageStart < 1f)
					player.HowitzerMode = 4f;
				else
					player.HowitzerMode = 3f;
				break;
			}
		case "Enforcer":
			{
				ProgressManager.AddSpecialEnforcer(1f);
				SpecialEffectController.specialEffects.CameraFlash(1.25f, 1.0f);
				DisplayController.display.FlashSpecialAnnounce("Enforcer Stance!");
				// The Enforcer duration or amount comes from the attack data.
				player.EnforcerMode = core.profile.specialAttacks[Name].modifierPrimary;
				SpecialEffectController.specialEffects.InstantiateEnforcerEffect(player.myTransform.position + new Vector3(-0.6f, -0.25f, 0f));
				break;
			}
		case "Check":
			{
				ProgressManager.AddSpecialCheck(1f);
				DisplayController.display.FlashSpecialAnnounce("Better Check Yo'Self!");
				SpecialEffectController.specialEffects.CameraFlash(2.25f, 1.25f);
				// Damage comes from the attack data.
				PerformCheck(core.profile.specialAttacks[Name].modifierPrimary);
				break;
			}
		}
		
		
		// The swirl fades out over about 0.33 s of real time, with 1 − t × 3 reaching 0.
		while(t < 0.33f)
		{
			rotation -= 8f;
			scale += 0.28f;
			// Fade out toward clear.
			Color newColor = Color.Lerp(Color.clear, originalColor, 1f - t * 3f);
			foreach (SpriteRenderer sprite in sprites)
			{
				sprite.color = newColor;
			}
			swirl.transform.localRotation = Quaternion.Euler(0f, 0f, rotation);
			swirl.transform.localScale = new Vector3(scale, scale, 1f);
			particle.Simulate(Time.realtimeSinceStartup - lastTime, false, false);
			t += Time.realtimeSinceStartup - lastTime;
			lastTime = Time.realtimeSinceStartup;
			StartCoroutine(core.timeScaleIndependentUpdate.TimeScaleIndependentWaitForSeconds(0.015f));
			yield return 0;
		}
		// The original colors are restored so the next swirl starts from them.
		foreach (SpriteRenderer sprite in sprites)
		{
			sprite.color = originalColor;
		}
		// Hidden until the next special attack.
		swirl.SetActive(false);
		yield return 0;
	}
	
	/// <summary>
	/// Sets full volume at startup.
	/// </summary>
	public void InitializeAudio()
	{
		SetMusicVolume(1f);
	}
    #region Near
	/// <summary>
	/// Tests a box from the player to 4 units forward and 1.25 up or down; points behind the player
	/// are rejected.
	/// </summary>
	public bool NearPlayer(Vector2 Position)
	{
		if (Position.x < player.myTransform.position.x)
			return false;
		if (Position.x - player.myTransform.position.x > 4f)
			return false;
		if (Position.y > player.myTransform.position.y)
		{
			if (Position.y - player.myTransform.position.y > 1.25f)
				return false;
		}
		if (Position.y < player.myTransform.position.y)
		{
			if (player.myTransform.position.y - Position.y > 1.25f)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Box around the player that reaches further forward than back, since threats come from the
	/// right.
	/// </summary>
	public bool NearPlayerVariable(Vector2 Position, float ForwardDistance, float VerticalDistance, float BackwardDistance)
	{
		// Example: a point 3 ahead and 1 up passes (3.5, 3.5, 2).
		if (Position.x < player.myTransform.position.x - BackwardDistance)
			return false;
		if (Position.x - player.myTransform.position.x > ForwardDistance)
			return false;
		if (Position.y > player.myTransform.position.y)
		{
			if (Position.y - player.myTransform.position.y > VerticalDistance)
				return false;
		}
		if (Position.y < player.myTransform.position.y)
		{
			if (player.myTransform.position.y - Position.y > VerticalDistance)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Square (Chebyshev) distance, not radial: points up to Distance on each axis count, corners
	/// included.
	/// </summary>
	public static bool Near(Vector2 Position, Vector2 Position2, float Distance)
	{
		// Example: (3,3) from the origin with Distance 3 passes, though it is about 4.24 units
		// away.
		if (Position.x > Position2.x && Position.x - Position2.x > Distance)
			return false;
		if (Position.x < Position2.x && Position2.x - Position.x > Distance)
			return false;
		if (Position.y > Position2.y && Position.y - Position2.y > Distance)
			return false;
		if (Position.y < Position2.y && Position2.y - Position.y > Distance)
			return false;
		return true;
	}
    #endregion
    #region External Data Manipulation
	/// <summary>
	/// Writes time and game length into this run's statistics, sends run metrics to analytics and
	/// adds distance to the totals.
	/// </summary>
	public void ProcessStatistics ()
	{
		// Local clock time of game over.
		core.statistics.timeStamp = System.DateTime.Now;
		core.statistics.gameTime = gameTime;
		googleAnalytics.LogEvent("Statistics", "Update", "GamesPlayed", (long)GameCore.core.profile.gamesPlayed);
		// Distance is sent times ten as a whole number.
		googleAnalytics.LogEvent("Statistics", "Update", "Distance", (long)(distance * 10));
		// If no frames were sampled this divides by zero; the cast result is then undefined.
		googleAnalytics.LogEvent("Statistics", "Update", "FrameRateAverage", (long)(frameRateAvgTotal/frameRateAvgCount));
		googleAnalytics.LogEvent("Statistics", "Update", "FrameRateMin", (long)(frameRateMin));
		googleAnalytics.LogEvent("Statistics", "Update", "FrameRateMax", (long)(frameRateMax));
		// Game time is sent in tenths of a second.
		googleAnalytics.LogTiming("Statistics", (long)(gameTime * 10), "Game", "GameTime");

		// Adds the run's distance to the lifetime total.
		ProgressManager.AddTotalDistance(distance);
	}

	/// <summary>
	/// After game over: opens cases, fills and settles goals, then credits the run's gold and
	/// enables the done controls.
	/// </summary>
	private IEnumerator ProcessRewards ()
	{
		// The case panel appears only when cases were collected.
		if (casesCollected.Count > 0)
		{
			panelGoals.AnimateAway();
			yield return StartCoroutine(ProcessCases());
			yield return new WaitForSeconds(0.25f);
		}
		
		// Fills goals when the current game type has none.
		if (core.profile.currentGoals[(int)core.gameType].Count == 0)
		{
			GoalManager.FillGoals();
		}
		
		// Goals are processed whenever any exist after the refill.
		if (core.profile.currentGoals[(int)core.gameType].Count > 0)
		{
			yield return StartCoroutine(ProcessGoals());
		}
		else 
		{
			// With no goals at all, the goals panel is hidden.
			panelGoals.gameObject.SetActive(false);
		}
		// Run gold is credited only after cases and goals are processed, because those add to
		// gold.
		core.AdjustCoins(this.gold);
		
		// Updates the total gold display after the coin credit.
		DisplayController.display.UpdateTotalGold(true);
		buttonDone.SetActive(true);
        // The game over text can be pressed again, ending the wait set by GameOver.
        textGameOver.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Opens each collected case in order: a pet, a ring or gold, with waits timed to the panel
	/// animations.
	/// </summary>
	public IEnumerator ProcessCases ()
	{
		panelCases.gameObject.SetActive(true);
		panelCases.AnimateIn();
		// Shows the count dropping as each case opens.
		int count = casesCollected.Count;
		panelCases.Refresh(count);
		yield return new WaitForSeconds(0.3f);
		foreach (float caseDistance in casesCollected)
		{
			yield return new WaitForSeconds(0.75f);
			// Opening one lowers the count; the last case gets its own animation flag.
			count--; panelCases.Refresh(count);
			panelCases.AnimateCaseIn(count == 0);
			yield return new WaitForSeconds(1f);
			// Example: ring chance 0.37 gives a pet below about 0.12, a ring from there up to
			// 0.37, and gold above that.
			float chance = UnityEngine.Random.Range(0f, 1f);
			// A third of the ring chance gives a pet instead; the rest gives a ring. The first
			// case ever always gives equipment.
			if (chance < masterRingChancePercentage * 0.33f)
			{
				// Pets and rings open with the large case animation.
				panelCases.OpenCase(true);
				
				yield return new WaitForSeconds(2.3f);
				// Item level comes from the distance where the case was found, capped at 10000.
				// Example: 5000 gives a pet level of about 6 to 8.
				float petDistance = caseDistance * masterCaseItemLevelMultiplier;
				if (petDistance > 10000f)
					petDistance = 10000f;
				// The level is rounded from the range.
				panelCases.ShowPet(GameCore.core.GenerateNewPet(Mathf.Round(UnityEngine.Random.Range(petDistance * 0.0012f, petDistance * 0.00164f))));
				ProgressManager.AddPetsFound(1f);
				yield return StartCoroutine(CaseItemEffect());
			}
			else if (chance < masterRingChancePercentage || GameCore.core.profile.statisticsTotals.equipmentFound + core.statistics.equipmentFound == 0f)
			{
				panelCases.OpenCase(true);
				
				yield return new WaitForSeconds(2.3f);
				float ringDistance = caseDistance * masterCaseItemLevelMultiplier;
				if (ringDistance > 10000f)
					ringDistance = 10000f;
				// Example: 5000 gives a ring level of 10 to 13.
				panelCases.ShowRing(GameCore.core.GenerateNewRing(Mathf.Round(UnityEngine.Random.Range( ringDistance * 0.002f, ringDistance * 0.00255f))));
				ProgressManager.AddEquipmentFound(1f);
				yield return StartCoroutine(CaseItemEffect());
			}
			else
			{
				// A third of gold cases play the large animation anyway; the rest open faster.
				if (UnityEngine.Random.Range(0f, 1f) < 0.33f)
				{
					panelCases.OpenCase(true);
					yield return new WaitForSeconds(2.3f);
				}
				else
				{
					panelCases.OpenCase(false);
					yield return new WaitForSeconds(1.25f);
				}
				// Gold is 10 to 190, plus distance/85 rounded, times 10. Example: at 850 m the
				// second part is 100 to 400.
				float gold = UnityEngine.Random.Range(1, 20) * 10 + Mathf.Round(UnityEngine.Random.Range(caseDistance / 85f, (caseDistance + 2500) / 85f)) * 10;
				// The cases gold modifier is applied and the total rounded.
				gold = Mathf.Round(gold * masterGoldModifierCases);
				panelCases.ShowGold(gold);
				GameCore.core.PlaySound("Success2");
				yield return new WaitForSeconds(2.5f);
				panelCases.HideGold();
				// Added directly, with no further modifiers or speed factor.
				AddGoldDirect(gold);
			}
		}
		yield return new WaitForSeconds(0.1f);
		// Hides the panel after the last case.
		panelCases.AnimateAway();
	}

	/// <summary>
	/// Celebration sounds and flashes for a pet or ring, then the case item is hidden after 5.5 s.
	/// </summary>
	public IEnumerator CaseItemEffect ()
	{
		GameCore.core.PlaySound("Success");
		GameCore.core.PlaySound("OrchestraStab");
		GameCore.core.PlaySound("Clap");
		SpecialEffectController.specialEffects.CameraFlash(4f, 4.5f);
		SpecialEffectController.specialEffects.InstantiateStarburst(panelCases.caseLarge.transform.position, 12f);
		yield return new WaitForSeconds(5.5f);
		panelCases.HideCaseItem();
		DisplayController.display.FadeInForeground();
	}

	/// <summary>
	/// Shows the goals panel, pays completed goals for this game type, replaces them, and pays the
	/// weekly goal in Classic.
	/// </summary>
	public IEnumerator ProcessGoals ()
	{
		panelGoals.gameObject.SetActive(true);
		panelGoals.SetNormalMode();
		panelGoals.AnimateIn(false);
		// Set during processing and cleared at the end.
		panelGoals.processMode = true;
		// Tracks whether any goal was paid, which adds extra pauses.
		bool any = false;
		yield return new WaitForSeconds(0.8f);
		foreach (KeyValuePair<int, SuperPuckJamData.Goal> entry in GameCore.core.profile.currentGoals[(int)GameCore.core.gameType])
		{
			// Completed goals count toward both the total and per-game-type statistics.
			if (entry.Value.Complete())
			{
				// Lifetime and per-type totals both rise.
				GameCore.core.profile.statisticsTotals.goalsCompleted++;
				GameCore.core.profile.statsTotals[(int)GameCore.core.gameType].goalsCompleted++;
				any = true;
				yield return new WaitForSeconds(0.5f);
				GameCore.core.PlaySound("Success");
				panelGoals.AnimateAwayGoal(entry.Value);
				yield return new WaitForSeconds(1f);
				// Goal gold goes through AddGold. Amounts under 50 are also scaled by
				// masterGoldModifier and speed.
				AddGold(entry.Value.gold * masterGoldModifierGoals);
			}
		}
		if (any)
			yield return new WaitForSeconds(0.4f);
		
		// Completed goals are replaced only after every one has been paid.
		GoalManager.ReplaceCompletedGoals();
		yield return StartCoroutine(panelGoals.Refresh());
				
		// Key -10000 holds the weekly goal; Classic mode only.
		if (GameCore.core.gameType == GameType.Classic && GameCore.core.profile.activeSpecialGoals.Count > 0 && GameCore.core.profile.activeSpecialGoals[-10000].Complete())
		{
			if (any)
				yield return new WaitForSeconds(0.8f);
			// Switches the panel to its weekly view before paying.
			panelGoals.SwitchModesOverride(1);
			yield return new WaitForSeconds(0.8f);
			GameCore.core.profile.statisticsTotals.weeklyGoalsCompleted++;
			GameCore.core.profile.statsTotals[(int)GameCore.core.gameType].weeklyGoalsCompleted++;
			core.PlaySound("Success");
			panelGoals.AnimateAwayWeeklyGoal(GameCore.core.profile.activeSpecialGoals[-10000]);
			yield return new WaitForSeconds(1f);
			AddGold(GameCore.core.profile.activeSpecialGoals[-10000].gold * masterGoldModifierGoals);
			yield return new WaitForSeconds(0.5f);
			panelGoals.AnimateInWeeklyGoal();
			// The weekly goal is removed after it is paid and animated.
			GoalManager.RemoveCompletedWeeklyGoal();
		}
		
		// Processing is done.
		panelGoals.processMode = false;
	}

	/// <summary>
	/// Sets music and sound volumes from the saved settings times Scale: 1 in play, 0.33 while
	/// paused.
	/// </summary>
	public void SetMusicVolume(float Scale)
	{
		// Main music at full setting, aux music at half.
		audioMain.volume = core.settings.musicVolume * Scale; 
		audioAux.volume = core.settings.musicVolume * 0.5f * Scale; 
		player.audioSource.volume = core.settings.soundVolume * 0.6f * Scale;
		player.enforcerAudioSource.volume = core.settings.soundVolume * Scale;
		chargeSound.volume = core.settings.soundVolume * Scale;
		// GameCore's own sounds follow the same scale.
		GameCore.core.SetAudioVolume(Scale);
	}

    #endregion
	/// <summary>
	/// Gives the world-space rectangle an orthographic camera sees.
	/// </summary>
	public static Bounds OrthographicBounds(Camera camera)
	{
		// World-space view rectangle: height is twice orthographicSize and width follows the
		// aspect ratio. Depth 50 is arbitrary.
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		// Example: orthographicSize 5 on a 16:9 screen gives a height of 10 and a width of about
		// 17.8.
		return new Bounds(camera.transform.position, new Vector3(cameraHeight * screenAspect, cameraHeight, 50));
	}

}
