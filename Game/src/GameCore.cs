using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Heyzap;
using ProtoBuf;
using SuperPuckJamData;

/// <summary>
/// Starts the game and lives across scenes: the profile, the current run's statistics, sounds, sprites,
/// the foreground flash, ads, the cash store, social features and the game server.
/// </summary>
public class GameCore : MonoBehaviour
{
	public static GameCore core;

	#region Colors
	public static Color colorGoalGreen = new Color(0.3f, 0.8f, 0.3f);
	public static Color colorGoalGrey = new Color(0.5f, 0.5f, 0.5f);
	public static Color colorGoldenrod = new Color(0.855f, 0.647f, 0.125f);
	public static Color colorLesserRed = new Color(1f, 0.45f, 0.45f);
	public static Color colorMediumGreen = new Color(0.24f, 0.7f, 0.44f);
	#endregion

	public Profile profile;
	public Statistics statistics;
	public GameSettings settings;
	public GameType gameType;
	public GameType lastGameType;
	public int adsShown;
	public int gamesPlayedSinceBackup;
	public bool SocialAuthentication;
	public OpenIABJam cashStore;
	public UnityEvent CoinsChanged;
	public TimeScaleIndependentUpdate timeScaleIndependentUpdate;

	//The game server's address (e.g. http://127.0.0.1:5055); empty sends nothing.
	public string serverUrl = "";

	//Blank placeholder sprites; there is no art.
	public Sprite[] storeIcons;
	public Sprite[] puckImages;
	public Sprite[] hatImages;
	public Sprite[] maskImages;
	public Sprite[] necklaceImages;
	public Sprite[] petImages;

	private AudioSource audioSource;
	private AudioSource audioSourcePaused;
	private Dictionary<string, AudioClip> sounds;
	private Image foreground;
	private int flashNumber;
	private SuperPuckJamDataSerializer serializer = new SuperPuckJamDataSerializer();

	private const float rewardAdGold = 1000f;
	private const float upgradeMultiplier = 1.2f;

	private static readonly string[] soundNames = { "AirHorn", "Beep", "Boo", "BottleBreak1", "BottleBreak2", "Buzzer", "Charge", "ChargeShot", "Clap", "CoinSmall", "Coins", "Collect", "Correct", "CrateBreak1", "EnemyDie1", "EnemyHit1", "Equip", "Explosion", "Fireball", "GlassSmash", "Grunt", "Heartbeat", "Lazer", "LevelUp", "Lightning", "MetalBoom", "OrchestraStab", "OrchestraStab2", "Pipe", "PlayerDie1", "PlayerHit1", "PlayerHit2", "Purchase", "Shield", "ShieldHit", "Shotgun", "Spacey", "Spark", "SpeedUp", "Start", "StickFull", "Success", "Success2", "Thump", "Weapon", "Woosh", "Woosh2" };

	#region Item Tables
	/// <summary>
	/// A ring or pet modifier: its value is step * item level (give or take 20%), and its words name the item.
	/// </summary>
	private class ItemModifier
	{
		public string variable;
		public float step;
		public string prefix;
		public string suffix;

		public ItemModifier(string Variable, float Step, string Prefix, string Suffix)
		{
			variable = Variable;
			step = Step;
			prefix = Prefix;
			suffix = Suffix;
		}
	}

	private static readonly ItemModifier[] itemModifiers =
	{
		new ItemModifier("masterLuckPercentage", 0.0025f, "Lucky", "of Fortune"),
		new ItemModifier("masterGoldModifier", 0.01f, "Greedy", "of Greed"),
		new ItemModifier("masterGoldModifierItems", 0.01f, "Gilded", "of Riches"),
		new ItemModifier("masterGoldModifierGoals", 0.01f, "Driven", "of Purpose"),
		new ItemModifier("masterRageGain", 0.008f, "Angry", "of Rage"),
		new ItemModifier("masterRageEnragePercentage", 0.002f, "Furious", "of Fury"),
		new ItemModifier("masterStickRechargeRate", 0.004f, "Quick", "of Haste"),
		new ItemModifier("masterStickCriticalPercentage", 0.003f, "Heavy", "of Crushing"),
		new ItemModifier("masterStickCounterattackPercentage", 0.004f, "Vengeful", "of Vengeance"),
		new ItemModifier("masterPuckCriticalPercentage", 0.002f, "Sharp", "of Precision"),
		new ItemModifier("masterComboTimer", 0.2f, "Rhythmic", "of Combos"),
		new ItemModifier("masterDamageAvoidPercentage", 0.002f, "Nimble", "of Evasion"),
		new ItemModifier("masterSpecialCooldownModifier", 0.1f, "Arcane", "of Power")
	};

	private static readonly string[] ringGems = { "Ruby", "Sapphire", "Emerald", "Topaz" };
	private static readonly int[] ringIcons = { 41, 53, 56, 60 };
	private static readonly string[] ringMetals = { "Copper", "Bronze", "Silver", "Gold", "Platinum", "Titanium" };

	//Pet kinds by imageNumber (Ketchup the eagle of the level 3 reward is image 3, icon 42).
	private static readonly string[] petTypes = { "Rat", "Dog", "Snake", "Eagle", "Parrot", "Bat" };
	private static readonly string[] petMovements = { "gr", "gr", "sl", "fl", "sh", "fl" };
	private static readonly int[] petIcons = { 65, 66, 67, 42, 69, 70 };
	private static readonly string[] petNames = { "Biscuit", "Waffles", "Pickles", "Gus", "Nacho", "Meatball", "Noodle", "Sprocket" };
	private static readonly string[] petSpecials = { "specialGambler", "specialMedic", "specialNinja", "specialBartender", "specialTrainer", "specialTimekeeper", "specialElectrician", "specialPyro", "specialFryCook", "specialEquipmentManager", "specialJanitor", "specialReferee" };
	#endregion

	#region Achievements
	/// <summary>
	/// Each is met when the profile's count named by counterPrimaryVariable reaches counterPrimaryGoal
	/// (those without a variable are completed by the caller).
	/// </summary>
	private static readonly Achievement[] achievementList =
	{
		NewAchievement(SocialAchievement.Newbie, "Finish a classic game.", null, 0f, 500f),
		NewAchievement(SocialAchievement.Daily, "Log in seven days in a row.", null, 0f, 2500f),
		NewAchievement(SocialAchievement.Rat, "Find a rat.", null, 0f, 1000f),
		NewAchievement(SocialAchievement.Shopper, "Buy 5 upgrades.", "upgradesPurchased", 5f, 1000f),
		NewAchievement(SocialAchievement.Shopaholic, "Buy 25 upgrades.", "upgradesPurchased", 25f, 5000f),
		NewAchievement(SocialAchievement.BigSpender, "Spend 250000 gold.", "goldSpent", 250000f, 10000f),
		NewAchievement(SocialAchievement.Level5, "Reach level 5.", "perceivedLevel", 5f, 1000f),
		NewAchievement(SocialAchievement.Level10, "Reach level 10.", "perceivedLevel", 10f, 2500f),
		NewAchievement(SocialAchievement.Level28, "Reach level 28.", "perceivedLevel", 28f, 10000f),
		NewAchievement(SocialAchievement.GoalGetter, "Complete 10 goals.", "goalsCompleted", 10f, 1000f),
		NewAchievement(SocialAchievement.GoalCrusher, "Complete 50 goals.", "goalsCompleted", 50f, 5000f),
		NewAchievement(SocialAchievement.WeeklyWinner, "Complete a weekly goal.", "weeklyGoalsCompleted", 1f, 2500f),
		NewAchievement(SocialAchievement.RingFinder, "Find a ring.", "equipmentFound", 1f, 500f),
		NewAchievement(SocialAchievement.PetFinder, "Find a pet.", "petsFound", 1f, 500f),
		NewAchievement(SocialAchievement.Collector, "Find 10 rings.", "equipmentFound", 10f, 2500f),
		NewAchievement(SocialAchievement.Combo10, "Reach a combo of 10.", "maximumCombo", 10f, 500f),
		NewAchievement(SocialAchievement.Combo25, "Reach a combo of 25.", "maximumCombo", 25f, 2500f),
		NewAchievement(SocialAchievement.Combo50, "Reach a combo of 50.", "maximumCombo", 50f, 5000f)
	};

	private static Achievement NewAchievement(SocialAchievement Id, string Description, string Variable, float Goal, float Gold)
	{
		Achievement achievement = new Achievement();
		achievement.id = (int)Id;
		achievement.name = Id.ToString();
		achievement.description = Description;
		achievement.counterPrimaryVariable = Variable;
		achievement.counterPrimaryGoal = Goal;
		achievement.gold = Gold;
		return achievement;
	}
	#endregion

	/// <summary>
	/// Sets the singleton, builds what GameCore owns and loads the profile (a new one when none is saved).
	/// </summary>
	void Awake()
	{
		core = this;
		DontDestroyOnLoad(gameObject);

		//Real-time updates on their own object.
		GameObject updater = new GameObject("TimeScaleIndependentUpdate");
		updater.transform.SetParent(transform);
		timeScaleIndependentUpdate = updater.AddComponent<TimeScaleIndependentUpdate>();

		//The foreground overlay for flashes.
		GameObject flash = new GameObject("Foreground");
		flash.transform.SetParent(transform);
		flash.AddComponent<Canvas>().sortingOrder = 100;
		foreground = flash.AddComponent<Image>();
		foreground.color = Color.clear;
		foreground.enabled = false;

		cashStore = gameObject.AddComponent<OpenIABJam>();
		CoinsChanged = new UnityEvent();

		//Sounds, blank clips by name.
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.playOnAwake = false;
		audioSourcePaused = gameObject.AddComponent<AudioSource>();
		audioSourcePaused.playOnAwake = false;
		audioSourcePaused.ignoreListenerPause = true;
		sounds = new Dictionary<string, AudioClip>();
		foreach (string soundName in soundNames) { sounds[soundName] = AudioClip.Create(soundName, 4410, 1, 44100, false); }

		//Placeholder sprites, as many as the indexes read.
		storeIcons = CreateSprites("StoreIcon", 73);
		puckImages = CreateSprites("Puck", 6);
		hatImages = CreateSprites("Hat", 18);
		maskImages = CreateSprites("Mask", 12);
		necklaceImages = CreateSprites("Necklace", 5);
		petImages = CreateSprites("Pet", petTypes.Length);

		//Ads.
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZIncentivizedAd.SetDisplayListener(RewardAdListener);
		HZIncentivizedAd.Fetch();

		//The profile.
		statistics = new Statistics();
		profile = ProfileLoader.Load();
		if (profile == null)
		{
			CreateProfile();
			SaveProfile();
		}
		settings = profile.settings;
		gameType = (GameType)profile.lastGameMode;
		lastGameType = (GameType)profile.lastGameMode;
		SetAudioVolume(1f);
	}

	/// <summary>
	/// Uploads the profile once at start; the server answers with the messages queued for it.
	/// </summary>
	void Start()
	{
		StartCoroutine(SendProfile(false));
	}

	#region Statics
	public static Vector2 RandomVector2(float xMin, float xMax, float yMin, float yMax)
	{
		return new Vector2(UnityEngine.Random.Range(xMin, xMax), UnityEngine.Random.Range(yMin, yMax));
	}

	public static Vector3 RandomVector3(float xMin, float xMax, float yMin, float yMax, float z)
	{
		return new Vector3(UnityEngine.Random.Range(xMin, xMax), UnityEngine.Random.Range(yMin, yMax), z);
	}
	#endregion

	#region Profile
	/// <summary>
	/// A new player's profile: settings, a new id, the regulation puck equipped, level 1, and statistics
	/// and goals for each game type.
	/// </summary>
	private void CreateProfile()
	{
		profile = new Profile();
		profile.id = Guid.NewGuid().ToString();
		profile.settings = new GameSettings();
		profile.settings.difficulty = 0.5f;
		profile.settings.musicVolume = 0.75f;
		profile.settings.soundVolume = 1f;
		profile.settings.graphicQuality = 2f;
		profile.settings.cameraShaking = true;
		profile.level = 1f;
		profile.perceivedLevel = 1f;
		settings = profile.settings;

		AddEquipment("Equipment-BasicPuck", 0, null, 0f, EquipmentSlot.Puck);
		profile.equippedEquipment.Add((int)EquipmentSlot.Puck, "Equipment-BasicPuck");

		foreach (GameType type in new GameType[] { GameType.Classic, GameType.Casual })
		{
			profile.statsBest.Add((int)type, new Statistics());
			profile.statsTotals.Add((int)type, new Statistics());
			gameType = type;
			GoalManager.FillGoals();
		}
		gameType = GameType.Classic;
		lastGameType = GameType.Classic;
	}

	public void SaveProfile()
	{
		ProfileLoader.Save(profile);
	}

	public void ResetProfile()
	{
		CreateProfile();
		CoinsChanged.Invoke();
		SaveProfile();
	}

	/// <summary>
	/// Changes the gold, tells the listeners and saves.
	/// </summary>
	public void AdjustCoins(float Amount)
	{
		profile.gold += Amount;
		CoinsChanged.Invoke();
		SaveProfile();
	}

	/// <summary>
	/// Keeps the exception in the profile; IsError also logs it as an error.
	/// </summary>
	public void LogException(Exception e, bool IsError)
	{
		GameException gameException = new GameException();
		gameException.message = e.Message;
		gameException.stackTrace = e.StackTrace;
		gameException.deviceDetail = SystemInfo.deviceModel + " | " + SystemInfo.operatingSystem + " | v" + ApplicationVersion();
		gameException.timeStamp = GetTime();
		profile.gameExceptions.Add(gameException);

		if (IsError) { Debug.LogError(e); }
		else { Debug.Log(e.Message); }
	}

	public string ApplicationVersion()
	{
		return Application.version;
	}

	public DateTime GetTime()
	{
		return DateTime.Now;
	}
	#endregion

	#region Items
	public void AddEquipment(string Code, int ImageNumber, string PrimaryVariable, float PrimaryModifier, EquipmentSlot Slot)
	{
		AddEquipment(Code, ImageNumber, PrimaryVariable, PrimaryModifier, null, 0f, null, 0f, Slot);
	}

	public void AddEquipment(string Code, int ImageNumber, string PrimaryVariable, float PrimaryModifier, string SecondaryVariable, float SecondaryModifier, EquipmentSlot Slot)
	{
		AddEquipment(Code, ImageNumber, PrimaryVariable, PrimaryModifier, SecondaryVariable, SecondaryModifier, null, 0f, Slot);
	}

	/// <summary>
	/// Adds the equipment under its code (also its name, which the player checks for "Uber").
	/// </summary>
	public void AddEquipment(string Code, int ImageNumber, string PrimaryVariable, float PrimaryModifier, string SecondaryVariable, float SecondaryModifier, string TertiaryVariable, float TertiaryModifier, EquipmentSlot Slot)
	{
		Equipment equipment = new Equipment();
		equipment.name = Code;
		equipment.level = 1f;
		equipment.imageNumber = ImageNumber;
		equipment.equipmentSlot = (int)Slot;
		equipment.modifierPrimaryVariable = PrimaryVariable;
		equipment.modifierPrimary = PrimaryModifier;
		equipment.modifierSecondaryVariable = SecondaryVariable;
		equipment.modifierSecondary = SecondaryModifier;
		equipment.modifierTertiaryVariable = TertiaryVariable;
		equipment.modifierTertiary = TertiaryModifier;
		profile.equipment[Code] = equipment;
	}

	/// <summary>
	/// A new ring of the item level (at least 1) with 1 to 3 modifiers, named after them, added to the
	/// profile. The caller counts it as found.
	/// </summary>
	public Ring GenerateNewRing(float Level)
	{
		Ring ring = new Ring();
		ring.id = GenerateNewRingID();
		ring.itemLevel = Mathf.Max(1f, Level);
		ring.level = 1f;
		ring.maxLevel = 5f;

		int gem = UnityEngine.Random.Range(0, ringGems.Length);
		ring.nameGem = ringGems[gem];
		ring.iconNumber = ringIcons[gem];
		ring.imageNumber = gem;
		ring.nameMetal = ringMetals[Mathf.Min((int)(ring.itemLevel / 5f), ringMetals.Length - 1)];
		ring.nameType = "Ring";

		ItemModifier[] modifiers = PickModifiers(1 + (int)Mathf.Min(ring.itemLevel / 10f, 2f));
		ring.namePrefix = modifiers[0].prefix;
		ring.modifierPrimaryVariable = modifiers[0].variable;
		ring.modifierPrimary = GetModifierValue(modifiers[0], ring.itemLevel);
		if (modifiers.Length > 1)
		{
			ring.nameSuffix = modifiers[1].suffix;
			ring.modifierSecondaryVariable = modifiers[1].variable;
			ring.modifierSecondary = GetModifierValue(modifiers[1], ring.itemLevel);
		}
		if (modifiers.Length > 2)
		{
			ring.modifierTertiaryVariable = modifiers[2].variable;
			ring.modifierTertiary = GetModifierValue(modifiers[2], ring.itemLevel);
		}

		profile.rings.Add(ring.id, ring);
		ProgressManager.SetRingLevel(ring.itemLevel);
		return ring;
	}

	/// <summary>
	/// A new pet of the item level (at least 1) with 1 or 2 modifiers and a special ability, added to the
	/// profile. The caller counts it as found.
	/// </summary>
	public Pet GenerateNewPet(float Level)
	{
		Pet pet = new Pet();
		pet.id = GenerateNewPetID();
		pet.itemLevel = Mathf.Max(1f, Level);
		pet.level = 1f;
		pet.maxLevel = 4f;

		int type = UnityEngine.Random.Range(0, petTypes.Length);
		pet.nameType = petTypes[type];
		pet.movementType = petMovements[type];
		pet.iconNumber = petIcons[type];
		pet.imageNumber = type;
		pet.nameName = petNames[UnityEngine.Random.Range(0, petNames.Length)];
		pet.modifierSpecialType = petSpecials[UnityEngine.Random.Range(0, petSpecials.Length)];

		ItemModifier[] modifiers = PickModifiers(pet.itemLevel >= 10f ? 2 : 1);
		pet.namePrefix = modifiers[0].prefix;
		pet.modifierPrimaryVariable = modifiers[0].variable;
		pet.modifierPrimary = GetModifierValue(modifiers[0], pet.itemLevel);
		if (modifiers.Length > 1)
		{
			pet.namePrefixSecondary = modifiers[1].prefix;
			pet.modifierSecondaryVariable = modifiers[1].variable;
			pet.modifierSecondary = GetModifierValue(modifiers[1], pet.itemLevel);
		}

		profile.pets.Add(pet.id, pet);
		ProgressManager.SetPetLevel(pet.itemLevel);
		if (pet.nameType == "Rat") { CompleteAchievement(SocialAchievement.Rat); }
		return pet;
	}

	private ItemModifier[] PickModifiers(int Count)
	{
		List<ItemModifier> pool = new List<ItemModifier>(itemModifiers);
		ItemModifier[] picked = new ItemModifier[Count];
		for (int x = 0; x < Count; x++)
		{
			int index = UnityEngine.Random.Range(0, pool.Count);
			picked[x] = pool[index];
			pool.RemoveAt(index);
		}
		return picked;
	}

	private float GetModifierValue(ItemModifier Modifier, float ItemLevel)
	{
		return Modifier.step * ItemLevel * UnityEngine.Random.Range(0.8f, 1.2f);
	}

	public int GenerateNewRingID()
	{
		int id = 1;
		foreach (int key in profile.rings.Keys) { if (key >= id) { id = key + 1; } }
		return id;
	}

	public int GenerateNewPetID()
	{
		int id = 1;
		foreach (int key in profile.pets.Keys) { if (key >= id) { id = key + 1; } }
		return id;
	}

	public int GenerateNewEventID()
	{
		int id = 1;
		foreach (SuperPuckJamData.Event activeEvent in profile.events) { if (activeEvent.id >= id) { id = activeEvent.id + 1; } }
		return id;
	}

	/// <summary>
	/// One level up, no further than maxLevel; each modifier rises by a fifth.
	/// </summary>
	public void UpgradeRing(int RingId)
	{
		Ring ring = profile.rings[RingId];
		if (ring.level < ring.maxLevel)
		{
			ring.level++;
			ring.modifierPrimary *= upgradeMultiplier;
			ring.modifierSecondary *= upgradeMultiplier;
			ring.modifierTertiary *= upgradeMultiplier;
		}
	}

	public void UpgradePet(int PetId)
	{
		Pet pet = profile.pets[PetId];
		if (pet.level < pet.maxLevel)
		{
			pet.level++;
			pet.modifierPrimary *= upgradeMultiplier;
			pet.modifierSecondary *= upgradeMultiplier;
			pet.modifierTertiary *= upgradeMultiplier;
		}
	}
	#endregion

	#region Level
	/// <summary>
	/// The experience at which a level ends: 50 for level 1, rising by 50 more each level (20300 at 28);
	/// 0 for level 0 and -1, where level 1 starts.
	/// </summary>
	public float GetNextLevelExperience(int Level)
	{
		return 25f * Level * (Level + 1);
	}
	#endregion

	#region Achievements
	/// <summary>
	/// Records the achievement once, pays its gold and reports it.
	/// </summary>
	public void CompleteAchievement(SocialAchievement Id)
	{
		if (profile.achievements.ContainsKey((int)Id)) { return; }

		Achievement achievement = Array.Find(achievementList, item => item.id == (int)Id);
		profile.achievements.Add(achievement.id, achievement.name);
		if (SocialAuthentication) { Social.ReportProgress(achievement.name, 100.0, success => { }); }
		AdjustCoins(achievement.gold);
	}

	public void ProcessPurchaseAchievements() { ProcessAchievements("upgradesPurchased", "goldSpent"); }
	public void ProcessLevelAchievements() { ProcessAchievements("perceivedLevel"); }
	public void ProcessGoalAchievements() { ProcessAchievements("goalsCompleted", "weeklyGoalsCompleted"); }
	public void ProcessEquipmentAchievements() { ProcessAchievements("equipmentFound", "petsFound"); }
	public void ProcessComboAchievements() { ProcessAchievements("maximumCombo"); }

	/// <summary>
	/// Completes every achievement over one of these counts whose goal the profile has reached.
	/// </summary>
	private void ProcessAchievements(params string[] Variables)
	{
		foreach (Achievement achievement in achievementList)
		{
			if (Array.IndexOf(Variables, achievement.counterPrimaryVariable) >= 0 && GetAchievementCount(achievement.counterPrimaryVariable) >= achievement.counterPrimaryGoal)
			{
				CompleteAchievement((SocialAchievement)achievement.id);
			}
		}
	}

	private float GetAchievementCount(string Variable)
	{
		switch (Variable)
		{
		case "upgradesPurchased": return profile.statisticsTotals.upgradesPurchased;
		case "goldSpent": return profile.statisticsTotals.goldSpent;
		case "perceivedLevel": return profile.perceivedLevel;
		case "goalsCompleted": return profile.statisticsTotals.goalsCompleted;
		case "weeklyGoalsCompleted": return profile.statisticsTotals.weeklyGoalsCompleted;
		case "equipmentFound": return profile.statisticsTotals.equipmentFound;
		case "petsFound": return profile.statisticsTotals.petsFound;
		case "maximumCombo": return profile.statisticsBest.maximumCombo;
		default: return 0f;
		}
	}
	#endregion

	#region Social
	/// <summary>
	/// Signs the local user in; Silent keeps a failure out of the log.
	/// </summary>
	public void SocialAuthenticate(bool Silent)
	{
		Social.localUser.Authenticate(success =>
		{
			SocialAuthentication = success;
			if (!success && !Silent) { Debug.LogWarning("Social authentication failed."); }
		});
	}

	public void ShowLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}

	public void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}

	/// <summary>
	/// Reports the score to its board when signed in; the board keeps the best.
	/// </summary>
	public void UpdateLeaderboard(SocialLeaderboard Leaderboard, float Value)
	{
		if (SocialAuthentication) { Social.ReportScore((long)Mathf.Round(Value), Leaderboard.ToString(), success => { }); }
	}
	#endregion

	#region Sound
	public void PlaySound(string Name)
	{
		PlaySound(Name, 1f);
	}

	//The game is 2D and every sound plays at the listener, so the position is not used.
	public void PlaySound(string Name, Vector3 Position)
	{
		PlaySound(Name, 1f);
	}

	public void PlaySound(string Name, Vector3 Position, float Pitch)
	{
		PlaySound(Name, Pitch);
	}

	/// <summary>
	/// Plays the named clip at the effects volume; unknown names are ignored.
	/// </summary>
	public void PlaySound(string Name, float Pitch)
	{
		AudioClip clip;
		if (sounds.TryGetValue(Name, out clip))
		{
			audioSource.pitch = Pitch;
			audioSource.PlayOneShot(clip);
		}
	}

	/// <summary>
	/// Plays the named clip even while the game is paused.
	/// </summary>
	public void PlaySoundPaused(string Name)
	{
		AudioClip clip;
		if (sounds.TryGetValue(Name, out clip)) { audioSourcePaused.PlayOneShot(clip); }
	}

	/// <summary>
	/// Sets the effects volume: the profile's sound volume times Scale.
	/// </summary>
	public void SetAudioVolume(float Scale)
	{
		audioSource.volume = settings.soundVolume * Scale;
		audioSourcePaused.volume = settings.soundVolume * Scale;
	}
	#endregion

	#region Foreground
	/// <summary>
	/// Tints the screen up to the color at Alpha over RiseTime and back to clear over FallTime (real time).
	/// With Override a new flash stops the one running; without, it runs alongside.
	/// </summary>
	public void FlashForeground(float RiseTime, float FallTime, Color TargetColor, float Alpha, bool Override = true)
	{
		if (Override) { flashNumber++; }
		StartCoroutine(FlashForegroundSub(RiseTime, FallTime, new Color(TargetColor.r, TargetColor.g, TargetColor.b, Alpha), flashNumber));
	}

	private IEnumerator FlashForegroundSub(float RiseTime, float FallTime, Color TargetColor, int Number)
	{
		foreground.enabled = true;
		for (float time = 0f; time < RiseTime && Number == flashNumber; time += timeScaleIndependentUpdate.deltaTime)
		{
			foreground.color = Color.Lerp(Color.clear, TargetColor, time / RiseTime);
			yield return null;
		}
		for (float time = 0f; time < FallTime && Number == flashNumber; time += timeScaleIndependentUpdate.deltaTime)
		{
			foreground.color = Color.Lerp(TargetColor, Color.clear, time / FallTime);
			yield return null;
		}
		if (Number == flashNumber)
		{
			foreground.color = Color.clear;
			foreground.enabled = false;
		}
	}
	#endregion

	#region Ads
	public void LoadBannerAd()
	{
		if (!profile.hideAds)
		{
			HZBannerShowOptions options = new HZBannerShowOptions();
			options.Position = HZBannerShowOptions.POSITION_BOTTOM;
			HZBannerAd.ShowWithOptions(options);
		}
	}

	public void HideBannerAds()
	{
		HZBannerAd.Hide();
	}

	public bool RewardAdAvailable()
	{
		return !profile.hideAds && HZIncentivizedAd.IsAvailable();
	}

	/// <summary>
	/// -1 when ads are off for this player, 0 when no ad is ready (one is fetched), 1 when shown. The gold
	/// comes with the ad's completion.
	/// </summary>
	public int ShowRewardAd()
	{
		if (profile.hideAds) { return -1; }
		if (!HZIncentivizedAd.IsAvailable())
		{
			HZIncentivizedAd.Fetch();
			return 0;
		}
		HZIncentivizedAd.Show();
		return 1;
	}

	private void RewardAdListener(string State, string Tag)
	{
		if (State == "incentivized_result_complete")
		{
			AdjustCoins(rewardAdGold);
			PlaySound("Coins");
		}
		if (State == "hide" || State == "failed") { HZIncentivizedAd.Fetch(); }
	}
	#endregion

	#region Cash Store
	/// <summary>
	/// Starts the store if it isn't yet; true when it is ready.
	/// </summary>
	public bool InitializeCashStore()
	{
		cashStore.enabled = true;
		if (!cashStore.IsInitialized()) { cashStore.Initialize(); }
		return cashStore.IsInitialized();
	}

	public void DisableCashStore()
	{
		cashStore.enabled = false;
	}
	#endregion

	#region Server
	/// <summary>
	/// Uploads the profile; the messages the server answers with are added once each (by serverId).
	/// ReportErrors keeps a failed upload in the profile's exceptions.
	/// </summary>
	public IEnumerator SendProfile(bool ReportErrors)
	{
		if (string.IsNullOrEmpty(serverUrl)) { yield break; }

		WWW www = new WWW(serverUrl + "/profile/" + profile.id, SerializeProfile());
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			if (ReportErrors) { LogException(new Exception("SendProfile: " + www.error), true); }
			else { Debug.LogWarning("SendProfile: " + www.error); }
			yield break;
		}

		using (MemoryStream stream = new MemoryStream(www.bytes))
		{
			foreach (ActiveMessage message in serializer.DeserializeItems<ActiveMessage>(stream, PrefixStyle.Base128, 1))
			{
				if (!profile.activeMessages.Exists(activeMessage => activeMessage.serverId == message.serverId)) { profile.activeMessages.Add(message); }
			}
		}
		SaveProfile();
	}

	public IEnumerator SendProfileBackup()
	{
		return SendBackup("backup");
	}

	public IEnumerator SendProfileBackupManual()
	{
		return SendBackup("backupmanual");
	}

	private IEnumerator SendBackup(string Kind)
	{
		if (string.IsNullOrEmpty(serverUrl)) { yield break; }

		WWW www = new WWW(serverUrl + "/" + Kind + "/" + profile.id, SerializeProfile());
		yield return www;
		if (!string.IsNullOrEmpty(www.error)) { Debug.LogWarning("SendProfileBackup: " + www.error); }
	}

	private byte[] SerializeProfile()
	{
		using (MemoryStream stream = new MemoryStream())
		{
			serializer.Serialize(stream, profile);
			return stream.ToArray();
		}
	}
	#endregion

	private static Sprite[] CreateSprites(string Name, int Count)
	{
		Texture2D texture = new Texture2D(4, 4);
		Sprite[] sprites = new Sprite[Count];
		for (int x = 0; x < Count; x++)
		{
			sprites[x] = Sprite.Create(texture, new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f), 100f);
			sprites[x].name = Name + x;
		}
		return sprites;
	}
}
