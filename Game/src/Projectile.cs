/*
 * Runs a thrown object that loses life when a puck or the ground touches its trigger, and each hit
 * is passed to a GameController handler picked by the type string. When life runs out, Kill pays
 * out score and gold and then either disables or destroys the object. Awake must cache myTransform
 * before any hit, because each handler call reads its position. OnDestroy then takes the object
 * out of the game's projectiles list.
 */
using UnityEngine;
using System.Collections;

public class Projectile : MonoBehaviour {
	public Rigidbody2D rigidBody2D;
	public Collider2D triggerCollider;
	public Collider2D physicsCollider;
	public Transform myTransform;
	public bool disabled;
	public bool dying;
	public bool puckImmune;
	public bool groundImmune;
	public bool groundDisable;
	public bool killDisables;
	public float score;
	public float gold;
	public float life;
	public float lifeRandomAdd;
	public string type;
	public float maxAliveTime = 10.0f;

	void Awake() { myTransform = transform; }

	// Use this for initialization
	void Start () {
		// Adds a random whole-number bonus to life: with lifeRandomAdd 2, the rounded roll adds 0,
		// 1 or 2.
		life += Mathf.Round(Random.Range(0.0f,lifeRandomAdd));
		// Whatever happens to it, the object is destroyed after maxAliveTime seconds, and
		// OnDestroy still runs for it.
		Destroy(gameObject,maxAliveTime);
	}

	/// <summary>
	/// Setting disabled makes every later Hit return at once, and turning off the trigger stops
	/// further OnTriggerEnter2D calls. Velocity is cut to a third, so (6, -3) becomes (1.98,
	/// -0.99).
	/// </summary>
	public void Disable() {
		disabled = true;
		if (triggerCollider != null) { triggerCollider.enabled = false; }
		rigidBody2D.velocity = new Vector2(rigidBody2D.velocity.x*0.33f,rigidBody2D.velocity.y*0.33f);
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.tag == "Puc") {
			if (!puckImmune) {
				// A puck that is already disabled is skipped, so one puck scores only once.
				// Disable(false) does nothing to a howitzer-mode puck, so that puck keeps flying.
				if (!col.GetComponent<Puck>().disabled) {
					col.GetComponent<Puck>().Disable(false);
					Hit(false,false);
					GameController.game.puckMissCounter = 0;
				}
			}
		}
		if (col.tag == "Gro") {
			if (!groundImmune) {
				// Score and gold are zeroed before the hit, so a ground kill pays nothing in Kill.
				score = 0;
				gold = 0;
				Hit(true,false);
			} if (groundDisable) { Disable(); }
		}
	}

	public void Hit(bool HitGround, bool HitPlayer) { Hit (HitGround,HitPlayer,1.0f); }

	/// <summary>
	/// Hit runs after Delay seconds of WaitForSeconds time, and only if this object still exists.
	/// </summary>
	public void HitDelay(bool HitGround, bool HitPlayer,float Damage,float Delay) {
		StartCoroutine(HitDelaySub(HitGround,HitPlayer,Damage,Delay));
	}

	public IEnumerator HitDelaySub(bool HitGround, bool HitPlayer,float Damage,float Delay) {
		yield return new WaitForSeconds(Delay);
		Hit (HitGround,HitPlayer,Damage);
	}
	
	public void Hit(bool HitGround, bool HitPlayer, float Damage) {
		// Once the object is disabled or dying, later hits change nothing.
		if (disabled || dying) { return; }
		life -= Damage;
		// With life 3 and damage 1, the third hit sets dying.
		if (life <= 0) { dying = true; }
		switch(type) {
			case "Bot": GameController.game.HitBottle(this,myTransform.position, HitGround, HitPlayer, false); break;
			case "Mol": GameController.game.HitBottle(this,myTransform.position, HitGround, HitPlayer, true); break;
			case "Cra": GameController.game.HitCrate(this,myTransform.position, HitGround, 1); break;
			case "Cr2": GameController.game.HitCrate(this,myTransform.position, HitGround, 2); break;
			case "Bli": GameController.game.HitBlimp(this,myTransform.position); break;
			case "Keg": GameController.game.HitKeg(this,myTransform.position, HitGround, HitPlayer); break;
			// KegL reaches its handler only on the killing hit or a player hit.
			case "KegL": if (dying || HitPlayer) { GameController.game.HitKeg(this,myTransform.position, HitGround, HitPlayer); } break;
			case "BKeg": GameController.game.HitBlimpKeg(this,myTransform.position, HitGround, HitPlayer); break;
			case "Tir": GameController.game.HitTires(this,myTransform.position, HitGround, HitPlayer); break;
			// Gla leaves Hit here, so the dying check below and the score payout in Kill are both
			// skipped.
			case "Gla": if (HitPlayer) {
				GameController.game.HitGlass(this,myTransform.position, HitGround, HitPlayer);
				Destroy(gameObject);
				return;
			} break;
			case "TSh": if (HitPlayer) { Disable(); } break;
			case "Sti": if (HitPlayer) { Disable(); } break;
		}
		if (type == "Lig" || type == "LigZ") { if (HitGround == false) {
			GameController.game.HitLight(this,myTransform.position, HitGround, HitPlayer);
		} } 
		if (type == "Lig" || type == "LigZ") { if (HitGround == true) {
			GameController.game.HitLightGround(this,myTransform.position, HitGround, HitPlayer);
		} }
		if (dying) {
			// disabled can only be true here if this same call disabled it, as the TSh and Sti
			// cases do. In that case an object with killDisables gets no Kill, and a hit that
			// isn't on the ground just adds a flat 10.
			if (killDisables == false || (killDisables == true && disabled == false)) {
				Kill();
			} else if (HitGround == false) { GameController.game.AddScore(10); }
		}
	}
	
	/// <summary>
	/// Pays out the score and gold that are left; killDisables keeps the object in the scene as a
	/// disabled body instead of destroying it.
	/// </summary>
	public void Kill() {

		if (type == "TSh") {
			GetComponent<Animator>().SetTrigger("Unravel");
		} else if (type == "Gla") {
			GameController.game.HitGlass(this,myTransform.position, false, false);
		}
		GameController.game.AddScore(score);
		GameController.game.AddGold(gold);
		if (killDisables) { Disable(); }
		else { Destroy(gameObject); }
	}

	void OnDestroy() { GameController.game.projectiles.Remove(this); }
}
