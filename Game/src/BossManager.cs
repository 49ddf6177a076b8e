using UnityEngine;

public enum Boss { None, Blimp, Jamboni };

/// <summary>
/// Runs the boss phases of a run: a boss every bossDistance, blimp and Jamboni in turn, and the
/// goalie that may come in at the start of a Normal phase.
/// </summary>
public class BossManager : MonoBehaviour 
{
	public static BossManager bossManager;

	public GameObject blimpPrefab;
	public GameObject jamboniPrefab;
	public GoalieController goalie;		// Scene object, inactive until GoalieAppear sends it in.
	public float bossDistance = 1000f;
	public float goalieChance = 0.3f;

	[HideInInspector]
	public Boss currentBoss;
	[HideInInspector]
	public GameObject currentBossObject;

	private float nextBossDistance;
	private float startDifficulty;
	private int bossGold;

	void Awake()
	{
		bossManager = this;
		nextBossDistance = bossDistance;
		goalie.gameObject.SetActive(false);
	}

	void Start()
	{
		startDifficulty = GameController.game.difficulty;
	}

	/// <summary>
	/// Starts a boss once the run has gone far enough. True means the Boss phase now runs.
	/// </summary>
	public bool BossCheck()
	{
		GameController game = GameController.game;
		if (currentBoss != Boss.None || game.distance < nextBossDistance)
			return false;
		SuperPuckJamData.Statistics statistics = GameCore.core.statistics;
		game.gameMode = GameMode.Boss;
		game.gameModeTimer = 1000f;
		// Level counts the bosses of that kind already beaten in this run.
		if (statistics.blimpBossesKilled <= statistics.jambonisKilled)
		{
			currentBoss = Boss.Blimp;
			currentBossObject = Instantiate(blimpPrefab, new Vector3(20f, 1.5f, 0f), Quaternion.identity);
			BlimpController blimp = currentBossObject.GetComponent<BlimpController>();
			blimp.level = statistics.blimpBossesKilled;
			blimp.startingLife = (60f + 20f * blimp.level) * game.masterBossLifeMultiplier;
			blimp.life = blimp.startingLife;
			blimp.gold = bossGold = (int)((500f + 250f * blimp.level) * game.masterGoldModifierBosses);
			blimp.score = 5000 + 2500 * (int)blimp.level;
			DisplayController.display.FlashBossAnnounce("The Blimp", "Boss!");
		}
		else
		{
			currentBoss = Boss.Jamboni;
			currentBossObject = Instantiate(jamboniPrefab, new Vector3(14f, -3f, 0f), Quaternion.identity);
			JamboniController jamboni = currentBossObject.GetComponent<JamboniController>();
			jamboni.level = statistics.jambonisKilled;
			jamboni.startingLife = (40f + 15f * jamboni.level) * game.masterBossLifeMultiplier;
			jamboni.life = jamboni.startingLife;
			jamboni.gold = bossGold = (int)((400f + 200f * jamboni.level) * game.masterGoldModifierBosses);
			jamboni.score = 4000 + 2000 * (int)jamboni.level;
			DisplayController.display.FlashBossAnnounce("The Jamboni", "Boss!");
		}
		return true;
	}

	/// <summary>
	/// Called by the boss once its rewards are out. A short Award phase follows, then Normal play.
	/// </summary>
	public void BossKilled(Boss boss)
	{
		GameController game = GameController.game;
		if (boss == Boss.Blimp)
		{
			ProgressManager.AddBlimpBossesKilled(1f);
			DisplayController.display.FlashBossReward(bossGold.ToString() + " Gold", "Blimp Defeated!");
		}
		else
		{
			ProgressManager.AddJambonisKilled(1f);
			DisplayController.display.FlashBossReward(bossGold.ToString() + " Gold", "Jamboni Defeated!");
		}
		// A beaten boss takes back this share of the difficulty gained since the run began.
		game.difficulty -= (game.difficulty - startDifficulty) * game.masterBossDifficultySubtrationPercentage;
		currentBoss = Boss.None;
		currentBossObject = null;
		nextBossDistance = game.distance + bossDistance;
		game.gameMode = GameMode.Award;
		game.gameModeTimer = 3f;
	}

	public void GoalieAppear()
	{
		if (!goalie.gameObject.activeSelf && currentBoss == Boss.None && Random.Range(0f, 1f) < goalieChance)
		{
			goalie.level = (int)GameCore.core.statistics.goaliesKilled;
			goalie.life = (4f + 2f * goalie.level) * GameController.game.masterBossLifeMultiplier;
			goalie.gameObject.SetActive(true);
			DisplayController.display.FlashSpecial("Goalie!", 0f, 3f);
		}
	}
}
