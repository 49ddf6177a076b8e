/*
 * Runs the goalie's whole visit from one timer. OnEnable resets its position and timers, so every
 * activation replays the same entry, guarding and exit path. Hits come straight from pucks or
 * later through HitDelay. Each hit feeds the combo, rage and progress counters, and at zero life
 * the goalie pays out score and gold and deactivates.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The goalie BossManager sends in: it skates to its crease, throws sticks at the player until
/// stayTime runs out, then skates off. Pucks and waves hurt it.
/// </summary>
public class GoalieController : MonoBehaviour 
{
	public Transform myTransform;
	public float life;
	public int level;
	public float score = 1000f;
	public float gold = 150f;
	public float stayTime = 15f;
	public Vector3 guardPosition = new Vector3(6f, -2.75f, 0f);

	private float localTime;
	private float counter;

	void Awake()
	{
		myTransform = transform;
	}

	void OnEnable()
	{
		// Starts 6 units right of the guard spot, so the approach branch slides it in at 4 units a
		// second, about 1.5 s.
		myTransform.position = guardPosition + new Vector3(6f, 0f, 0f);
		localTime = 0f;
		counter = 0f;
	}

	void Update()
	{
		localTime += Time.deltaTime;
		// Leaving wins over everything else: past stayTime it stops throwing and slides right at 8
		// units a second until x passes 12.
		if (localTime > stayTime)
		{
			myTransform.Translate(8f * Time.deltaTime, 0f, 0f);
			if (myTransform.position.x > 12f)
				gameObject.SetActive(false);
		}
		else if (myTransform.position.x > guardPosition.x)
			myTransform.Translate(-4f * Time.deltaTime, 0f, 0f);
		else
		{
			// A stick every 2.5 s, 0.25 s sooner per level down to 1 s.
			counter += Time.deltaTime;
			// Level 6 reaches the 1 s floor, since 2.5 - 0.25 * 6 = 1.
			if (counter > Mathf.Max(2.5f - 0.25f * level, 1f))
			{
				GameController.game.ThrowGoalieStick(myTransform.position, level);
				counter = 0f;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Puc")
		{
			Puck puck = col.GetComponent<Puck>();
			// Disabled pucks are ignored; a live one is disabled and deals 1 times its
			// damageMultiplier.
			if (!puck.disabled)
			{
				puck.Disable(false);
				Hit(1f * puck.damageMultiplier, puck.myTransform.position);
			}
		}
	}

	public void HitDelay(float Damage, float Delay)
	{
		StartCoroutine(HitDelaySub(Damage, Delay));
	}

	private IEnumerator HitDelaySub(float Damage, float Delay)
	{
		yield return new WaitForSeconds(Delay);
		Hit(Damage, myTransform.position);
	}

	private void Hit(float Damage, Vector3 Position)
	{
		GameController game = GameController.game;
		life -= Damage;
		ProgressManager.AddDamageDealt(Damage);
		ProgressManager.AddEnemiesHit(1f);
		game.ApplyCombo();
		game.AddRage(0.050f * Damage);
		game.puckMissCounter = 0;
		GameCore.core.PlaySound("EnemyHit1", Position, Random.Range(0.95f, 1.1f));
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, Damage);
		// The cast binds before the multiply: 2.5 damage gives (int)2.5 * 2 + 1 = 5.
		SpecialEffectController.specialEffects.InstantiateBlood(Position, 1 + (int)Damage * 2);
		if (life <= 0f)
		{
			GameCore.core.PlaySound("EnemyDie1", Position);
			game.AddScore(score);
			game.InstantiateGold(myTransform.position + Vector3.up, gold * game.masterGoldModifierBosses);
			ProgressManager.AddGoaliesKilled(1f);
			ProgressManager.AddEnemiesKilled(1f);
			SpecialEffectController.specialEffects.InstantiateStick(myTransform.position, false);
			gameObject.SetActive(false);
		}
	}
}
