/*
 * Runs the boss as a four-state loop in Update (0 drive in, 1 wait, 2 charge, 3 back off), while
 * puck triggers and delayed hits lower its life through Hit. The dying flag, set once by Kill,
 * stops movement and every later hit, so the kill rewards are paid once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Ice machine boss. It drives in, waits, then charges at the player and backs off again,
/// running the player over for 2 damage when it gets through.
/// </summary>
public class JamboniController : MonoBehaviour 
{
	public float life;
	public float startingLife;
	public float level;
	public bool dying;
	public int gold;
	public int score;
	public Transform myTransform;
	public float restX = 6f;

	/// <summary>
	/// 0 to 3 as in Update; after backing off it returns to 1, never 0.
	/// </summary>
	private int mode;
	/// <summary>
	/// Seconds waited in mode 1, reset each time mode 1 starts.
	/// </summary>
	private float counter;

	void Awake()
	{
		myTransform = transform;
	}

	void Update()
	{
		if (dying)
			return;
		float playerX = GameController.game.player.myTransform.position.x;
		if (mode == 0)
		{
			// Drive in to the rest point.
			myTransform.Translate(-4f * Time.deltaTime, 0f, 0f);
			if (myTransform.position.x <= restX)
			{
				mode = 1;
				counter = 0f;
			}
		}
		else if (mode == 1)
		{
			// The wait before each charge shortens with level, down to 1 s.
			counter += Time.deltaTime;
			// At level 1 the wait is 2 s; from level 3 up it is 1 s.
			if (counter > Mathf.Max(2.5f - 0.5f * level, 1f))
				mode = 2;
		}
		else if (mode == 2)
		{
			// Charge speed is 7 + level units per second, e.g. 8 at level 1. Coming within 1.5
			// units of the player counts as getting through, and mode 3 then backs off, so the hit
			// lands once per charge.
			myTransform.Translate((-7f - level) * Time.deltaTime, 0f, 0f);
			if (myTransform.position.x < playerX + 1.5f)
			{
				GameController.game.player.Hit(2, true, true);
				mode = 3;
			}
		}
		else
		{
			myTransform.Translate(5f * Time.deltaTime, 0f, 0f);
			if (myTransform.position.x >= restX)
			{
				mode = 1;
				counter = 0f;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Puc" && !dying)
		{
			Puck puck = col.GetComponent<Puck>();
			if (!puck.disabled)
			{
				// The puck is disabled before it deals damage, so a second touch from it fails the
				// check above.
				puck.Disable(false);
				if (puck.criticalMode)
				{
					DisplayController.display.FlashSpecial("Critical Shot!", 0f, 1.5f);
					SpecialEffectController.specialEffects.CameraFlash(0.4f, 0.4f);
					ProgressManager.AddCriticalPuckHits(1f);
				}
				GameController.game.HitJamboni(this, puck.myTransform.position, 1f * puck.damageMultiplier);
				GameController.game.puckMissCounter = 0;
			}
		}
	}

	public void HitDelay(float Damage, float Delay)
	{
		if (!dying)
			StartCoroutine(HitDelaySub(Damage, Delay));
	}

	private IEnumerator HitDelaySub(float Damage, float Delay)
	{
		yield return new WaitForSeconds(Delay);
		// Hit rechecks dying, so a delay that ends after the kill does nothing.
		Hit(Damage);
	}

	public void Hit(float Damage)
	{
		if (dying)
			return;
		life -= Damage;
		ProgressManager.AddDamageDealt(Damage);
		GameCore.core.PlaySound("EnemyHit1", myTransform.position, Random.Range(0.95f, 1.1f));
		// As with the blimp, the killing hit pays the full score instead of the per-hit score.
		if (life <= 0f)
			Kill();
		else
			GameController.game.AddScore(20f * Damage);
	}

	private void Kill()
	{
		// Set first so Update, Hit and the trigger all stop at once.
		dying = true;
		GameController game = GameController.game;
		Vector3 Position = myTransform.position;
		GameCore.core.PlaySound("Explosion", Position, 0.7f);
		SpecialEffectController.specialEffects.ShakeCamera(0.5f, 0.4f, 30, true);
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, 20f);
		SpecialEffectController.specialEffects.InstantiateFireSplash(Position, 3f);
		game.AddScore(score);
		game.InstantiateGold(Position + Vector3.up, gold);
		game.InstantiateItem(Position + Vector3.up, CrateItem.Hoagie);
		// The chance is 75% times the multiplier, e.g. 75% when it is 1.
		if (Random.Range(0f, 1f) < 0.75f * game.masterCaseChanceMultiplier)
			game.InstantiateCase(Position);
		ProgressManager.AddEnemiesKilled(1f);
		BossManager.bossManager.BossKilled(Boss.Jamboni);
		Destroy(gameObject);
	}
}
