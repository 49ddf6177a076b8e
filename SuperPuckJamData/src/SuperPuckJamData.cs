/*
 * Defines the protobuf-net data contracts for a saved player profile: settings, upgrades,
 * consumables, statistics, special attacks and equipment, plus many keyed collections of further
 * game objects. Profile is the root; it holds the other classes as members, and RunScore holds its
 * own GameSettings and Statistics for each recorded run. protobuf-net identifies every member by
 * its ProtoMember number, not by its name, so those numbers are what tie stored bytes back to
 * fields. The only logic is Profile's constructor, which creates most sub-objects and collections
 * so that a new profile starts with empty containers rather than nulls.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace SuperPuckJamData
{
    /// <summary>
    /// Player options as one message; Profile keeps one in its settings member and each RunScore
    /// keeps another. Volumes, difficulty and quality are plain floats with no range check here, so
    /// any value read from stored data is kept as it is.
    /// </summary>
    [ProtoContract()]
    public class GameSettings
    {
        /// <summary>
        /// Each ProtoMember number is the wire tag for the field below it. Renaming a field keeps
        /// stored data readable, but changing or reusing a number makes older data land in the
        /// wrong field or be skipped.
        /// </summary>
        [ProtoMember(1)]
        public float difficulty;
        [ProtoMember(2)]
        public float musicVolume;
        [ProtoMember(3)]
        public float graphicQuality;
        [ProtoMember(4)]
        public float soundVolume;
        [ProtoMember(5)]
        public bool invertYAxis;
        [ProtoMember(6)]
        public bool hideQuitConfirmation;
        [ProtoMember(7)]
        public bool cameraShaking;
        [ProtoMember(8)]
        public bool rememberGameMode;
    }
    /// <summary>
    /// Root message for one player. A member absent from stored data reads back as its type default
    /// (0, false or null), or keeps whatever the constructor put there.
    /// </summary>
    [ProtoContract()]
    public class Profile
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public float gold;
        [ProtoMember(3)]
        public int gamesPlayed;
        [ProtoMember(4)]
        public bool hideAds;
        /// <summary>
        /// settings is not created by the constructor, so it stays null until it is assigned or
        /// read from data.
        /// </summary>
        [ProtoMember(5)]
        public GameSettings settings;
        [ProtoMember(6)]
        public Upgrades upgrades;
        [ProtoMember(7)]
        public Consumables consumables;
        [ProtoMember(8)]
        public Statistics statisticsBest;
        [ProtoMember(9)]
        public List<RunScore> runScores;
        [ProtoMember(10)]
        public Statistics statisticsTotals;
        [ProtoMember(11)]
        public Dictionary<string, SpecialAttack> specialAttacks;
        [ProtoMember(12)]
        public Dictionary<int, string> equippedSpecialAttacks;
        /// <summary>
        /// A SortedDictionary enumerates goals in ascending key order. After a load, that order
        /// comes from the int keys, not from the order the pairs were written.
        /// </summary>
        [ProtoMember(13)]
        public SortedDictionary<int, Goal> activeGoals;
        [ProtoMember(14)]
        public Dictionary<int, string> achievements;
        [ProtoMember(15)]
        public Dictionary<int, string> goals;
        [ProtoMember(16)]
        public bool hideTutorial;
        [ProtoMember(17)]
        public Dictionary<string, Equipment> equipment;
        [ProtoMember(18)]
        public Dictionary<int, string> equippedEquipment;
        [ProtoMember(19)]
        public string profileVersion;
        [ProtoMember(20)]
        public string profileVersionSocial;
        [ProtoMember(21)]
        public Dictionary<int, Ring> rings;
        [ProtoMember(22)]
        public Dictionary<int, Ring> equippedRings;
        /// <summary>
        /// Declared as a string, and nothing in this class generates or checks its value.
        /// </summary>
        [ProtoMember(23)]
        public string id;
        [ProtoMember(24)]
        public List<ActiveMessage> activeMessages;
        [ProtoMember(25)]
		public SortedDictionary<int, Goal> activeSpecialGoals;
        [ProtoMember(26)]
        public Dictionary<int, Pet> pets;
        [ProtoMember(27)]
        public Dictionary<int, Pet> equippedPets;
        [ProtoMember(28)]
        public string email;
        [ProtoMember(29)]
        public List<Event> events;
        /// <summary>
        /// These are keyed by int, unlike the single statisticsTotals and statisticsBest objects.
        /// Both forms are serialized, and the constructor creates both.
        /// </summary>
        [ProtoMember(30)]
        public Dictionary<int, Statistics> statsTotals;
        [ProtoMember(31)]
        public Dictionary<int, Statistics> statsBest;
        /// <summary>
        /// activeGoalsNew is the other member the constructor leaves null, unlike currentGoals,
        /// which has the same type. Code that reads it must handle null unless data has filled it.
        /// </summary>
        [ProtoMember(32)]
        public Dictionary<int, SortedDictionary<int, Goal>> activeGoalsNew;
        [ProtoMember(33)]
        public Dictionary<int, SortedDictionary<int, Goal>> currentGoals;
        [ProtoMember(34)]
        public Dictionary<int, Dictionary<int, string>> completedGoals;
        [ProtoMember(35)]
        public int lastGameMode;
        [ProtoMember(36)]
        public List<GameException> gameExceptions;
        [ProtoMember(37)]
        public float level;
        [ProtoMember(38)]
        public float experience;
        [ProtoMember(39)]
        public float perceivedLevel;
        [ProtoMember(40)]
        public float perceivedExperience;
        /// <summary>
        /// Creates empty sub-objects and collections so callers can add to them at once. Only
        /// settings and activeGoalsNew are left null; strings stay null and numbers stay zero.
        /// </summary>
        public Profile()
        {
            // Each assignment creates its own new object, so their order has no effect and no two
            // members share an instance.
            this.upgrades = new Upgrades();
            this.runScores = new List<RunScore>();
            this.statisticsBest = new Statistics();
            this.statisticsTotals = new Statistics();
            this.consumables = new Consumables();
            this.specialAttacks = new Dictionary<string, SpecialAttack>();
            this.equipment = new Dictionary<string, Equipment>();
            this.equippedSpecialAttacks = new Dictionary<int, string>();
            this.equippedEquipment = new Dictionary<int, string>();
            this.activeGoals = new SortedDictionary<int, Goal>();
            this.achievements = new Dictionary<int, string>();
            this.goals = new Dictionary<int, string>();
            this.rings = new Dictionary<int, Ring>();
            this.equippedRings = new Dictionary<int, Ring>();
            this.activeMessages = new List<ActiveMessage>();
            this.activeSpecialGoals = new SortedDictionary<int, Goal>();
            this.pets = new Dictionary<int, Pet>();
            this.equippedPets = new Dictionary<int, Pet>();
            this.events = new List<Event>();
            this.statsTotals = new Dictionary<int, Statistics>();
            this.statsBest = new Dictionary<int, Statistics>();
            this.currentGoals = new Dictionary<int, SortedDictionary<int, Goal>>();
            this.completedGoals = new Dictionary<int, Dictionary<int, string>>();
            this.gameExceptions = new List<GameException>();
        }
    }
    /// <summary>
    /// One recorded run: the options in force, the run's counters and a timestamp. It has no
    /// constructor, so settings and statistics are null until assigned.
    /// </summary>
    [ProtoContract()]
    public class RunScore
    {
        [ProtoMember(1)]
        public GameSettings settings;
        [ProtoMember(2)]
        public Statistics statistics;
        [ProtoMember(3)]
        public DateTime timeStamp;
    }
    /// <summary>
    /// Upgrade levels stored as ints, each 0 by default. The class has no limits or validation, so
    /// any int read from data is accepted.
    /// </summary>
    [ProtoContract()]
    public class Upgrades
    {
        [ProtoMember(1)]
        public int life;
        [ProtoMember(2)]
        public int autoHit;
        [ProtoMember(3)]
        public int increasedItems;
        [ProtoMember(4)]
        public int increasedRage;
        [ProtoMember(5)]
        public int increasedLuck;
        [ProtoMember(6)]
        public int criticalAttack;
        [ProtoMember(7)]
        public int criticalPuck;
        [ProtoMember(8)]
        public int adrenaline;
        [ProtoMember(9)]
        public int flamingPunch;
        [ProtoMember(10)]
        public int goreDeath;
        [ProtoMember(11)]
        public int decapitateDeath;
        [ProtoMember(12)]
        public int autoPreempt;
        [ProtoMember(13)]
        public int autoEnrage;
        [ProtoMember(14)]
        public int autoPrevent;
        [ProtoMember(15)]
        public int anyCritical;
        /// <summary>
        /// Tag 16 is not assigned in this class. Tags need not be contiguous, but each must stay
        /// unique within the class, and 17 onward must keep their numbers for stored data to map
        /// correctly.
        /// </summary>
        [ProtoMember(17)]
        public int quickStick;
        [ProtoMember(18)]
        public int quickCharge;
        [ProtoMember(19)]
        public int caseBoost;
        [ProtoMember(20)]
        public int ringBoost;
        [ProtoMember(21)]
        public int petAbilityBoost;
        [ProtoMember(22)]
        public int experienceBoost;
        [ProtoMember(23)]
        public int delivery;
    }
    /// <summary>
    /// Counts of held consumables as ints, each 0 for a new profile through Profile's constructor.
    /// </summary>
    [ProtoContract()]
    public class Consumables
    {
        [ProtoMember(1)]
        public int armor;
        [ProtoMember(2)]
        public int invincible;
        [ProtoMember(3)]
        public int resurrection;
        [ProtoMember(4)]
        public int doublePuck;
        [ProtoMember(5)]
        public int potion;
    }
    /// <summary>
    /// Counters for play. Profile uses this class for both bests and totals, and RunScore uses it
    /// for a single run. Every counter is a float, so whole-number counts stay exact only up to
    /// 16,777,216 (2^24); past that, adding 1 can leave the value unchanged.
    /// </summary>
    [ProtoContract()]
    public class Statistics
    {
        [ProtoMember(1)]
        public float goldCollected;
        [ProtoMember(2)]
        public float totalScore;
        [ProtoMember(3)]
        public float totalDistance;
        [ProtoMember(4)]
        public float enemiesKilled;
        [ProtoMember(5)]
        public float bottlesKilled;
        [ProtoMember(6)]
        public float hitByEnemies;
        [ProtoMember(7)]
        public float hitByBottles;
        [ProtoMember(8)]
        public float itemsCollected;
        [ProtoMember(9)]
        public float pucksThrown;
        [ProtoMember(10)]
        public float stickSwung;
        /// <summary>
        /// The one non-float member, placed among the counters by tag number. Its default value is
        /// DateTime.MinValue, not zero.
        /// </summary>
        [ProtoMember(11)]
        public DateTime timeStamp;
        [ProtoMember(12)]
        public float cratesKilled;
        [ProtoMember(13)]
        public float enemiesHit;
        [ProtoMember(14)]
        public float maximumCombo;
        [ProtoMember(15)]
        public float damageDealt;
        [ProtoMember(16)]
        public float cratesMissed;
        [ProtoMember(17)]
        public float bottlesMissed;
        [ProtoMember(18)]
        public float pucksDeflected;
        [ProtoMember(19)]
        public float enemiesMissed;
        [ProtoMember(20)]
        public float stickHits;
        [ProtoMember(21)]
        public float faceShots;
        [ProtoMember(22)]
        public float groinShots;
        [ProtoMember(23)]
        public float hitByKegs;
        [ProtoMember(24)]
        public float kegsKilled;
        [ProtoMember(25)]
        public float goldSpent;
        [ProtoMember(26)]
        public float criticalPuckHits;
        [ProtoMember(27)]
        public float criticalStickHits;
        [ProtoMember(28)]
        public float upgradesPurchased;
        [ProtoMember(29)]
        public float preemptiveStrikes;
        [ProtoMember(30)]
        public float counterAttacks;
        [ProtoMember(31)]
        public float timesEnraged;
        [ProtoMember(32)]
        public float damageNeglected;
        [ProtoMember(33)]
        public float specialPuckStorm;
        [ProtoMember(34)]
        public float specialHowitzer;
        [ProtoMember(35)]
        public float specialEnforcer;
        [ProtoMember(36)]
        public float specialCheck;
        [ProtoMember(37)]
        public float hitByTires;
        [ProtoMember(38)]
        public float hitByTShirts;
        [ProtoMember(39)]
        public float goaliesKilled;
        [ProtoMember(40)]
        public float jambonisKilled;
        [ProtoMember(41)]
        public float lightsDestroyed;
        [ProtoMember(42)]
        public float rainbowKills;
        [ProtoMember(43)]
        public float enemiesDecapitated;
        [ProtoMember(44)]
        public float rageGained;
        [ProtoMember(45)]
        public float rageWasted;
        [ProtoMember(46)]
        public float rageLost;
        [ProtoMember(47)]
        public float rageSpent;
        [ProtoMember(48)]
        public float chargedShots;
        [ProtoMember(49)]
        public float toiletPaperExplosion;
        [ProtoMember(50)]
        public float goalsCompleted;
        /// <summary>
        /// gameTime is a float like the rest; no unit is defined in this class.
        /// </summary>
        [ProtoMember(51)]
        public float gameTime;
        [ProtoMember(52)]
        public float goldFromSales;
        [ProtoMember(53)]
        public float equipmentFound;
        [ProtoMember(54)]
        public float equipmentUpgrades;
        [ProtoMember(55)]
        public float equipmentSold;
        [ProtoMember(56)]
        public float casesCollected;
        [ProtoMember(57)]
        public float blimpsDestroyed;
        [ProtoMember(58)]
        public float superEnemiesKilled;
        [ProtoMember(59)]
        public float ringLevelFound;
        [ProtoMember(60)]
        public float goalsDismissed;
        [ProtoMember(61)]
        public float poisonCollected;
        [ProtoMember(62)]
        public float weeklyGoalsCompleted;
        [ProtoMember(63)]
        public float dailyRewardGold;
        [ProtoMember(64)]
        public float petLevelFound;
        [ProtoMember(65)]
        public float petsFound;
        [ProtoMember(66)]
        public float hitByGlass;
        [ProtoMember(67)]
        public float blimpBossesKilled;
        /// <summary>
        /// Here gamesPlayed is a float, while Profile has its own int gamesPlayed at tag 3. The two
        /// are separate fields and nothing in this code keeps them equal.
        /// </summary>
        [ProtoMember(68)]
        public float gamesPlayed;
    }
    /// <summary>
    /// An owned special attack as stored in Profile.specialAttacks, keyed there by string. Level
    /// and modifiers are floats with no bounds enforced here.
    /// </summary>
    [ProtoContract()]
    public class SpecialAttack
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public float level;
        [ProtoMember(3)]
        public float modifierPrimary;
        [ProtoMember(4)]
        public float modifierSecondary;
        [ProtoMember(5)]
        public float modifierTertiary;
        [ProtoMember(6)]
        public float modifierRage;
        [ProtoMember(7)]
        public float modifierRageStart;
        [ProtoMember(8)]
        public float modifierCooldown;
        [ProtoMember(9)]
        public float modifierLife;
        [ProtoMember(10)]
        public int iconNumber;
    }
    /// <summary>
    /// An equipment item as stored in Profile.equipment, keyed there by string. It carries its own
    /// int id and a sortOrder, and nothing here ties either to the dictionary key.
    /// </summary>
    [ProtoContract()]
    public class Equipment
    {
        /// <summary>
        /// The nested enum has no ProtoMember and is not serialized itself; equipmentSlot below is
        /// stored as a plain int.
        /// </summary>
        public enum EquipmentType { pendant, hat, mask, puck }
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public float level;
        [ProtoMember(3)]
        public float modifierPrimary;
        [ProtoMember(4)]
        public float modifierSecondary;
        [ProtoMember(5)]
        public float modifierTertiary;
        /// <summary>
        /// A plain int, so protobuf-net stores whatever number is set, with no check against the
        /// enum's four values (0 to 3).
        /// </summary>
        [ProtoMember(6)]
        public int equipmentSlot;
        [ProtoMember(7)]
        public int iconNumber;
        [ProtoMember(8)]
        public int id;
        [ProtoMember(9)]
        public int sortOrder;
        [ProtoMember(10)]
        public int imageNumber;
        /// <summary>
        /// Tags 11 to 13 share the names of the float modifiers at tags 3 to 5 but are strings; the
        /// two sets are stored independently.
        /// </summary>
        [ProtoMember(11)]
        public string modifierPrimaryVariable;
        [ProtoMember(12)]
        public string modifierSecondaryVariable;
        [ProtoMember(13)]
        public string modifierTertiaryVariable;
    }
}
