using UnityEngine;

/// <summary>
/// Pooled enemy (tag "Ene"). It walks in from the right at the game's speed; PlayerController's
/// OnTriggerStay2D makes it attack. Pucks hurt it, and at no life it pays out and goes back to its pool.
/// </summary>
public class EnemyController : MonoBehaviour 
{
	public Transform myTransform;
	public Animator animator;
	public bool disabled;
	public bool dying;
	public bool ignoreAutoStick;
	public bool superEnemy;
	public float attackRange = 0.75f;
	public float hitDelay = 0.6f;
	public float life = 1f;
	public float startingLife = 1f;
	public int damage = 1;
	public float moveSpeed = 3f;
	public float score = 100f;
	public float gold = 5f;
	public float faceHeight = 1f;		// Height of the face above the enemy's position.
	public float groinHeight = 0f;		// Height of the groin above the enemy's position.
	public float weakSpotSize = 0.15f;
	public Vector3 hitOffset = new Vector3(-0.75f, 0.5f, 0f);

	private float disableTimer;
	private bool puckHit;				// Set while a puck's hit is being dealt, for the puck-only kill effects.

	void Awake()
	{
		myTransform = transform;
		animator = GetComponentInChildren<Animator>();
	}

	/// <summary>
	/// Resets a pooled enemy and sends it in.
	/// </summary>
	public void Enable()
	{
		life = startingLife;
		dying = false;
		disabled = false;
		disableTimer = 0f;
		gameObject.SetActive(true);
	}

	void Update()
	{
		// It stands still while temporarily disabled and walks on once the timer runs out.
		if (disableTimer > 0f)
		{
			disableTimer -= Time.deltaTime;
			if (disableTimer <= 0f)
				disabled = false;
		}
		else
			myTransform.Translate(-moveSpeed * GameController.game.speed * Time.deltaTime, 0f, 0f);

		// Walked past the player and off the left edge alive.
		if (myTransform.position.x < -11f)
		{
			ProgressManager.AddEnemiesMissed(1f);
			gameObject.SetActive(false);
		}
	}

	public void TemporaryDisable(float Seconds)
	{
		disabled = true;
		disableTimer = Seconds;
	}

	/// <summary>
	/// Where the enemy's blow lands on the player.
	/// </summary>
	public Vector3 HitPoint()
	{
		return myTransform.position + hitOffset;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Puc" && !dying)
		{
			Puck puck = col.GetComponent<Puck>();
			if (!puck.disabled)
			{
				puck.Disable(false);
				float Damage = 1f * puck.damageMultiplier;
				if (puck.criticalMode)
				{
					DisplayController.display.FlashSpecial("Critical Shot!", 0f, 1.5f);
					SpecialEffectController.specialEffects.CameraFlash(0.4f, 0.4f);
					ProgressManager.AddCriticalPuckHits(1f);
				}
				// Face and groin are weak spots for double damage; forgiveness turns a plain hit into a face shot.
				float height = puck.myTransform.position.y - myTransform.position.y;
				if (Mathf.Abs(height - faceHeight) < weakSpotSize || Random.Range(0f, 1f) < GameController.game.masterPuckWeakSpotForgivnessPercentage)
				{
					Damage *= 2f;
					DisplayController.display.FlashSpecial("Face Shot!", 0f, 2f);
					ProgressManager.AddFaceShots(1f);
				}
				else if (Mathf.Abs(height - groinHeight) < weakSpotSize)
				{
					Damage *= 2f;
					DisplayController.display.FlashSpecial("Groin Shot!", 0f, 2f);
					ProgressManager.AddGroinShots(1f);
				}
				if (Damage < life && Random.Range(0f, 1f) < GameController.game.masterPuckRainbowKillPercentage)
				{
					Damage = life;
					DisplayController.display.FlashSpecial("Rainbow Kill!", 0f, 2.5f);
					ProgressManager.AddRainbowKills(1f);
				}
				puckHit = true;
				GameController.game.HitEnemy(this, puck.myTransform.position, Damage, true);
				puckHit = false;
			}
		}
	}

	/// <summary>
	/// Called inside loops over the enemy pools and the projectiles, so nothing here may add to those lists.
	/// </summary>
	public void Hit(float Damage)
	{
		if (dying)
			return;
		life -= Damage;
		ProgressManager.AddDamageDealt(Damage);
		GameCore.core.PlaySound("EnemyHit1", myTransform.position, Random.Range(0.95f, 1.1f));
		if (life <= 0f)
			Kill();
	}

	private void Kill()
	{
		dying = true;
		GameController game = GameController.game;
		Vector3 Position = myTransform.position;
		GameCore.core.PlaySound("EnemyDie1", Position);
		game.AddScore(score);
		game.AddGold(gold);
		ProgressManager.AddEnemiesKilled(1f);
		if (superEnemy)
			ProgressManager.AddSuperEnemiesKilled(1f);
		SpecialEffectController.specialEffects.InstantiateStick(Position, false);
		if (puckHit)
		{
			if (Random.Range(0f, 1f) < game.masterPuckDecapitationPercentage)
			{
				SpecialEffectController.specialEffects.InstantiateEnemyHead(Position + new Vector3(0f, faceHeight, 0f));
				DisplayController.display.FlashSpecial("Decapitated!", 0f, 2.5f);
				ProgressManager.AddEnemiesDecapitated(1f);
			}
			if (Random.Range(0f, 1f) < game.masterPuckFoodModifier)
				game.InstantiateItem(Position + Vector3.up, CrateItem.Pretzel, -2f, 8f);
			if (Random.Range(0f, 1f) < game.masterToiletPaperExplosionPercentage)
			{
				game.InstantiatePuckExplosion(Position);
				ProgressManager.AddToiletPaperExplosion(1f);
			}
		}
		if (Random.Range(0f, 1f) < game.masterMoneyDropPercentage)
			game.InstantiateGold(Position + Vector3.up, 100f * game.masterGoldModifierItems);
		if (Random.Range(0f, 1f) < 0.005f * game.masterCaseChanceMultiplier)
			game.InstantiateCase(Position);
		// Dying is set first, so the blast's area damage skips this enemy.
		if (Random.Range(0f, 1f) < game.masterEnemyExplosionPercentage)
			game.EnemyExplode(Position);
		// Back to the pool.
		gameObject.SetActive(false);
	}
}
