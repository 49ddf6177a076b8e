/*
 * Runs a blimp boss fight as a frame-driven state machine: a scripted entry pass, then a cycle of
 * attack patterns, then a death sequence that pays out rewards. Update reads mode and subMode,
 * moves the ship with Translate and drops kegs, rams or fires bursts. NewMode picks the next
 * pattern and NextSubMode steps within one. Damage reaches Hit directly or after a delay through
 * HitDelay, while puck triggers hand their hits to the game controller; each pattern leaves once
 * life falls a set amount below its modeLife snapshot. Kill switches to mode 100, after which
 * Update steers the ship into place and starts KillSub once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BlimpController : MonoBehaviour {

	/// <summary>
	/// Current hit points; the attack patterns compare it with modeLife to decide when to leave.
	/// </summary>
	public float life;
	/// <summary>
	/// Full hit points, used to turn life into a fraction in the difficulty, fire-chance and
	/// burst-size formulas.
	/// </summary>
	public float startingLife;
	/// <summary>
	/// Above zero, this enables the tinted look in Start, adds 2 per level to each pattern's leave
	/// threshold, raises difficulty by 0.25 per level and adds random sparks and kegs every frame.
	/// </summary>
	public float level;
	public bool dying;
	public int gold;
	public int score;

    public GameObject gunner;
	public GameObject blade;
	public GameObject shadow;
    public GameObject explosion;
	public Transform myTransform;
	public Rigidbody2D rigidBody2D;
	private Rigidbody2D gunnerBody;
	private Rigidbody2D bladeBody;
	public AudioSource audioSource;
    public Transform spawnPoint;
	public Collider2D hitCollider;
	public Collider2D shieldCollider;
	private Collider2D bladeCollider;
	private Collider2D gunnerCollider;
	private Animator explosionAnimator;
	private Animator gunnerAnimator;

	public bool shooting;

	/// <summary>
	/// True during the entry pass; HitDelay ignores hits while it is set.
	/// </summary>
	bool startup = true;
	public bool hasShield = true;

	/// <summary>
	/// Seconds since the current pattern began, since NewMode resets it; used as the phase of the
	/// sine bob and in the mode 2 fire chance.
	/// </summary>
	private float localTime;
	/// <summary>
	/// Accumulates only after the entry, so the time term of the difficulty starts at zero when the
	/// attack cycle begins.
	/// </summary>
	public float masterTime;

    public float difficulty;

    private float scriptTime ;
	private Vector3 balloonRestPosition;
	private Transform gunnerTransform;
	public GameObject baloon;
	public GameObject fire;
    public GameObject smoke;
	public LightMover blimpMover;

	/// <summary>
	/// During the fight 0 is keg drops, 1 ram, 2 shooting and 3 a fast keg run, while 100 and 101
	/// are death steps; during the entry, 0 to 2 are the entry legs instead.
	/// </summary>
	public int mode;
	public int subMode;
	/// <summary>
	/// Keg timer in modes 0 and 3; both NewMode and NextSubMode clear it.
	/// </summary>
	private float counter;
	/// <summary>
	/// Life at the start of the current pattern.
	/// </summary>
	private float modeLife;

	/// <summary>
	/// 0 throws T-shirts, any other value bottles; flipped each time mode 2 starts.
	/// </summary>
	public int shotMode;

	public GameObject twinkles;
	public Material goalieMaterial;

	private Vector3 kegOffset = new Vector3(-3,0,0);

	/// <summary>
	/// Caches components of the gunner, blade, explosion and baloon objects, which must be assigned
	/// for these lookups to work; balloonRestPosition is the point HitSub shakes around and returns
	/// to.
	/// </summary>
	void Awake () {
		myTransform = transform;
		explosionAnimator = explosion.GetComponent<Animator>();
		gunnerAnimator = gunner.GetComponent<Animator>();
		gunnerBody = gunner.GetComponent<Rigidbody2D>();
		bladeBody = blade.GetComponent<Rigidbody2D>();
		bladeCollider = blade.GetComponent<Collider2D>();
		gunnerCollider = gunner.GetComponent<Collider2D>();
		gunnerTransform = gunner.transform;
		balloonRestPosition = baloon.transform.localPosition;
	}

	/// <summary>
	/// Volume is 30% of the profile's sound setting. Both branches set every material value, so the
	/// material's state depends only on level.
	/// </summary>
	void Start () {
		startup = true;
		audioSource.volume = GameCore.core.profile.settings.soundVolume * 0.3f;
		if(level > 0) {
			twinkles.SetActive(true);
			goalieMaterial.SetColor("_Color", new Color32(219,250,0xff,0xff));
			goalieMaterial.SetFloat("_Replace", 1);
			goalieMaterial.SetFloat("_Replace2", 1);
		} else {
			twinkles.SetActive(false);
			goalieMaterial.SetColor("_Color", new Color32(0xff,0xff,0xff,0xff));
			goalieMaterial.SetFloat("_Replace", 0);
			goalieMaterial.SetFloat("_Replace2", 0);
		}
	}

	void Update() {
		// Entry: fly in to x 0, blast off and speed out to x -35, then come back right to x 8.
		// Speeds depend on position: in the first leg, x 9 gives -11.5 + 9/1.8 = -6.5 units per
		// second; on the return, speed falls from 11.75 at x -35 to 1 at x 8.
		if(startup && !dying) {
			localTime += Time.smoothDeltaTime;
			if(mode == 0) {
				if(myTransform.position.x > 0) {
					myTransform.Translate(new Vector3((-11.5f + myTransform.position.x / 1.8f) * Time.deltaTime, 0, 0));
				} else {
					BlastOff();
					mode++;
				}
			} else if(mode == 1) {
				if(myTransform.position.x > -35) {
					myTransform.Translate(new Vector3((-18f + myTransform.position.x / 1.2f) * Time.deltaTime, 0, 0));
				} else {
					mode++;
				}
			} else if(mode == 2) {
				if(myTransform.position.x < 8) {
					myTransform.Translate(new Vector3((3f - myTransform.position.x / 4) * Time.deltaTime, 0, 0));
				} else {
					mode++;
				}
			}
			// A separate if, so the handoff runs in the frame the last leg ends. NewMode(0, 2)
			// starts the keg pattern at its attack step, and the extra 5 on modeLife makes this
			// first pattern take 5 more damage before leaving.
			if(mode == 3) {
				startup = false;
				NewMode(0, 2);
				modeLife += 5;
			}
		} else if(!dying) {
			masterTime += Time.smoothDeltaTime;
			localTime += Time.smoothDeltaTime;
			// Example: startingLife 100, life 50, level 0 and masterTime 100 give 0.5 + 0 + 0.35 *
			// 0.625 = 0.71875. The time term is weighted by remaining life, so it grows faster
			// while the boss is healthy.
			difficulty = ((startingLife - life) / startingLife) + (0.25f * level) + ((masterTime * 0.0035f) * (.125f + (life / startingLife)));
			if(mode == 0) {
				// Steps use separate ifs, so a step that calls NextSubMode falls into the next
				// step in the same frame.
				if(subMode == 0) {
					myTransform.position = new Vector3(20f, 1.5f, 0);
					NextSubMode();
				}
				if(subMode == 1) {
					if(myTransform.position.x > 9.5f) {
						myTransform.Translate(new Vector3((-0.25f - 0.85f * difficulty - myTransform.position.x / 10) * Time.deltaTime, 0, 0));
					} else {
						NextSubMode();
					}
				}
				if(subMode == 2) {
					// At difficulty 0.5 the counter gains 1.45 per second, so a keg drops about
					// every 0.83 s.
					counter += (1f + 0.9f * difficulty) * Time.deltaTime;
					myTransform.Translate(new Vector3((-1.05f - 1f * difficulty) * Time.deltaTime, Mathf.Sin(localTime * 1.1f) * Time.deltaTime * .4f, 0));
					if(counter >= 1.2f) {
						GameController.game.ThrowBlimpKeg(myTransform.position + kegOffset, 0);
						counter = 0;
					}
					if(life <= modeLife - (12 + 2 * level) || myTransform.position.x < -1) {
						BlastOff();
						NextSubMode();
					}
				}
				if(subMode == 3) {
					if(myTransform.position.x > -35) {
						myTransform.Translate(new Vector3((-18f + myTransform.position.x / 1.2f) * Time.deltaTime, 0, 0));
					} else {
						// Passing -1 makes NewMode pick a random next pattern.
						NewMode(-1,-1);
					}
				}
			} else if(mode == 1) {
				if(subMode == 0) {
					myTransform.position = new Vector3(20f, -1.5f, 0);
					NextSubMode();
				}
				if(subMode == 1) {
					if(myTransform.position.x > 11.5f) {
						myTransform.Translate(new Vector3((-0.25f - 0.85f * difficulty - myTransform.position.x / 12) * Time.deltaTime, 0, 0));
					} else {
						NextSubMode();
					}
				}
				if(subMode == 2) {
					myTransform.Translate(new Vector3((-1.2f - 1f * difficulty) * Time.deltaTime, Mathf.Sin(localTime * 1.1f) * Time.deltaTime * .4f, 0));
					// The ram pattern has no position limit of its own: it ends on 14 + 2 * level
					// damage or on the ram itself.
					if(life <= modeLife - (14 + level * 2)) {
						BlastOff();
						NextSubMode();
					}
					// Ram attack: reaching x 0.5 counts as a hit on the player, for 2 damage, and
					// then the ship leaves. A ship already leaving on damage does not ram.
					else if(myTransform.position.x < .5f) {
						GameController.game.player.Hit(2, true, true);
						BlastOff();
						NextSubMode();
					}
				}
				if(subMode == 3) {
					if(myTransform.position.x > -35) {
						myTransform.Translate(new Vector3((-18f + myTransform.position.x / 1.2f) * Time.deltaTime, 2.5f * Time.deltaTime, 0));
					} else {
						NewMode(-1,-1);
					}
				}
			} else if(mode == 2) {
				if(subMode == 0) {
					// Enters lower as difficulty rises, e.g. y 0.25 at difficulty 1.
					myTransform.position = new Vector3(17f, 1f - 0.75f * difficulty, 0);
					NextSubMode();
				}
				if(subMode == 1) {
					if(myTransform.position.x > 11.75f) {
						myTransform.Translate(new Vector3((-0.25f - 0.75f * difficulty - myTransform.position.x / 15) * Time.deltaTime, 0, 0));
					} else {
						NextSubMode();
					}
				}
				if(subMode == 2) {
					myTransform.Translate(new Vector3((-0.55f - 0.6f * difficulty) * Time.deltaTime, Mathf.Sin(localTime * 1.1f) * Time.deltaTime * .4f, 0));
					// A per-second chance scaled by frame time: 0.4 per second at full life, level
					// 0 and localTime 0, growing with lost life and time in the pattern. shooting
					// blocks a new burst until the last one ends. The burst, rounded up in
					// FireSub, is 2 shots at full life and 4 at half.
					if(!shooting && (Random.Range(0f, 1f) < (.6f - (((life / startingLife) * .2f) + (level * .05f)) + (localTime * .00278)) * Time.deltaTime)) {
						Fire(6 - ((life / startingLife) * 4));
					}
					if(life <= modeLife - (12 + level * 2) || myTransform.position.x < 1.5f) {
						BlastOff();
						NextSubMode();
					}
				}
				if(subMode == 3) {
					if(myTransform.position.x > -35) {
						myTransform.Translate(new Vector3((-18f + myTransform.position.x / 1.2f) * Time.deltaTime, 0, 0));
					} else {
						NewMode(-1, -1);
					}
				}
			} else if(mode == 3) {
				if(subMode == 0) {
					myTransform.position = new Vector3(22f, 3.5f- 1.5f * difficulty, 0);
					NextSubMode();
				}
				if(subMode == 1) {
					if(myTransform.position.x > 15) {
						myTransform.Translate(new Vector3((-0.25f - 1.1f * difficulty - myTransform.position.x / 10f) * Time.deltaTime, 0, 0));
					} else {
						// Here the blast-off comes at the end of the approach, right before the
						// fast run.
						BlastOff();
						NextSubMode();
					}
				}
				if(subMode == 2) {
					// Capped so that the keg interval .4 - .25 * cappedDifficulty never falls below .125 s
					// and the random drop rate stays bounded.
					float cappedDifficulty = difficulty * .9f;
					if(cappedDifficulty > 1.1f) {
						cappedDifficulty = 1.1f;
					}
					counter += 1f * Time.deltaTime;
					myTransform.Translate(new Vector3((-14f - 4f * difficulty) * Time.deltaTime, Mathf.Sin(localTime * 1.1f) * Time.deltaTime * .4f, 0));
					// A keg drops when the timer runs out or on a random roll, but only while the
					// ship is right of x -2. At difficulty 1 the cap gives 0.9, so the timer
					// interval is 0.4 - 0.225 = 0.175 s.
					if((counter >= .4f - .25f * cappedDifficulty || Random.Range(0f, 1f) < (1.25f + 1.25f * cappedDifficulty) * Time.deltaTime) && myTransform.position.x > -2) {
						GameController.game.ThrowBlimpKeg(myTransform.position + kegOffset, .15f - .03f * level);
						counter = 0;
					}
					// This pattern ends at x -16 with no damage check and no exit step.
					if(myTransform.position.x < -16) {
						NewMode(-1, -1);
					}
				}
			}
		} else {
			// Each frame moves a share of the remaining distance toward (2.5, 1.25), easing the
			// ship in until it is inside x 0..5, y 1..3; mode 101 then keeps KillSub from starting
			// twice.
			if(mode == 100) {
				if(myTransform.position.x > 5 || myTransform.position.x < 0 || myTransform.position.y < 1 || myTransform.position.y > 3) {
					myTransform.Translate(new Vector3((2.5f - myTransform.position.x) * Time.deltaTime, (1.25f - myTransform.position.y) * Time.deltaTime, 0));
				} else {
					mode = 101;
					StartCoroutine(KillSub());
				}
			}
		}
		// Runs in every phase, including the entry and death: sparks come about 0.26 times and
		// extra kegs about 0.085 times per second.
		if(level > 0) {
			if(Random.Range(0f, 1f) < .26f * Time.deltaTime) {
				SpecialEffectController.specialEffects.InstantiateElectricSparks(myTransform.position + GameCore.RandomVector3(-4, 4, -2, 2, 0), Random.Range(6, 12));
			}
			if(Random.Range(0f, 1f) < .085f * Time.deltaTime) {
				GameController.game.ThrowKeg();
			}
		}
	}

	/// <summary>
	/// With -1 the loop rerolls 0..3 while it repeats the last pattern, except that 3 may repeat.
	/// Clearing counter and localTime restarts timers and the sine phase, and modeLife snapshots
	/// life for the leave threshold.
	/// </summary>
	public void NewMode(int desiredMode = -1, int desiredSubMode = -1) {
		int lastMode = mode;
		if(desiredMode > -1) {
			mode = desiredMode;
		} else {
			do
			{
				mode = Random.Range(0, 4);
			} while(mode == lastMode && mode != 3);
		}
		subMode = (desiredSubMode > -1 ? desiredSubMode : 0);
		counter = 0;
		localTime = 0;
		modeLife = life;
		if(mode == 2) {
			if(shotMode == 0) {
				shotMode = 1;
			} else {
				shotMode = 0;
			}
		}
	}

	/// <summary>
	/// Clears counter so each step starts its timer fresh.
	/// </summary>
	public void NextSubMode() {
		counter = 0;
		subMode++;
	}


	public void BlastOff() {
		GameCore.core.PlaySound("Shotgun", .75f);
		GameCore.core.FlashForeground(0, .8f, Color.white, .8f);
	}

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset; it sets life to full.
    /// </summary>
    private void Reset()
    {
        life = startingLife;
	}

	/// <summary>
	/// The puck is disabled first so it cannot register again. A puck touching the shield collider
	/// while the shield stands counts as a shield hit; otherwise 1 times its multiplier goes to the
	/// game controller and the miss counter is cleared.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Puc" && !dying) {
			Puck puck = col.GetComponent<Puck>();
			if(!puck.disabled) {
				puck.Disable();
				if(hasShield && shieldCollider.IsTouching(col)) {
					GameController.game.ShieldHit(puck.myTransform.position);
				} else {
					if(puck.criticalMode) {
						DisplayController.display.FlashSpecial("Critical Shot!", 0, 1.5f);
						SpecialEffectController.specialEffects.CameraFlash(.4f, .4f);
						ProgressManager.AddCriticalPuckHits(1f);
					}
					GameController.game.HitBlimpBoss(this, puck.myTransform.position, 1 * puck.damageMultiplier);
					GameController.game.puckMissCounter = 0;
				}
			}
		}
	}

	public void Fire(float Amount) {
		StartCoroutine(FireSub(Amount));
	}

	/// <summary>
	/// Each shot waits 0.25 s, then 0.4 s passes before shooting clears: 4.4 rounds to 5 shots,
	/// about 1.65 s. Once dying, remaining shots are skipped without waiting.
	/// </summary>
	private IEnumerator FireSub(float Amount) {
		Amount = Mathf.Ceil(Amount);
		shooting = true;
		for(int x = 0; x < Amount; x++) {
			if(!dying) {
                GameCore.core.PlaySound("Pipe", spawnPoint.position, Random.Range(.9f, 1f));
                GameCore.core.PlaySound("MetalBoom", spawnPoint.position, Random.Range(.9f, 1f));
                if(shotMode == 0) {
                    GameController.game.ThrowTShirt(spawnPoint.position);
                } else {
                    GameController.game.ThrowBottle(spawnPoint.position, 1,.11f);
                }
				yield return new WaitForSeconds(.25f);
            }
		}
		yield return new WaitForSeconds(.4f);
		shooting = false;
	}

	public void HitDelay(float Damage, float Delay)
	{
		// Delayed hits are ignored during the entry and once life is gone. Hits still pending
		// when the ship dies land on a dying ship, which Hit ignores.
		if (!startup && life > 0)
		{
			StartCoroutine(HitDelaySub(Damage, Delay));
		}
	}

	private IEnumerator HitDelaySub(float Damage, float Delay)
	{
		yield return new WaitForSeconds(Delay);
		Hit(Damage);
	}

	/// <summary>
	/// Returns at once while dying, so only the first lethal hit calls Kill. Score of 20 per damage
	/// is given only for hits that leave the boss alive, and the shield falls once, when life goes
	/// under 25.
	/// </summary>
	public void Hit(float Damage) {
		if(dying) {
			return;
		}
		life -= Damage;
		ProgressManager.AddDamageDealt(Damage);
		GameCore.core.PlaySound("EnemyHit1", myTransform.position, Random.Range(.95f, 1.1f));
		if(life <= 0) {
			Kill();
		} else {
			GameController.game.AddScore(20 * Damage);
			StartCoroutine(HitSub(Damage));
			if(hasShield && life < 25) {
				RemoveShield();
			}
		}
	}

	/// <summary>
	/// Length grows with damage: Amount 1 starts x at 1.0, about eleven jitters of up to 0.1 units,
	/// 0.015 s apart.
	/// </summary>
	private IEnumerator HitSub(float Amount) {
		Transform balloonTransform = baloon.transform;
		for(float x = .5f + .5f * Amount; x >= 0; x -= .1f) {
			balloonTransform.localPosition = balloonRestPosition + GameCore.RandomVector3(-.1f, .1f, -.1f, .1f, 0);
			yield return new WaitForSeconds(.015f);
		}
		balloonTransform.localPosition = balloonRestPosition;
	}

	/// <summary>
	/// Detaches the blade at its world position and hands it to physics with a (-4, 2) impulse and
	/// spin; clearing hasShield stops later shield hits and checks.
	/// </summary>
	private void RemoveShield() {
		Object.Destroy(shadow);
		blade.layer = 9;
		bladeBody.isKinematic = false;
		bladeCollider.enabled = true;
		blade.transform.SetParent(null, true);
		bladeBody.AddForce(new Vector2(-4, 2), ForceMode2D.Impulse);
		bladeBody.AddTorque(30f);
		GameCore.core.PlaySound("Explosion", bladeBody.position, .7f);
		explosionAnimator.SetTrigger("Explode");
		SpecialEffectController.specialEffects.ShakeCamera(.25f, .3f,16, true);
		smoke.SetActive(true);
		hasShield = false;
		Destroy(blade, 15);
	}

	/// <summary>
	/// KillSub is not started here but by Update's dying branch once the ship reaches its spot.
	/// </summary>
	public void Kill() {
		GameCore.core.PlaySound("Shotgun", .75f);
		GameCore.core.FlashForeground(0f, .8f, Color.white, .8f);
		mode = 100;
		dying = true;
	}

	private IEnumerator KillSub() {
		GameCore.core.PlaySound("Explosion", myTransform.position, .7f);
		explosionAnimator.SetTrigger("Explode");
		SpecialEffectController.specialEffects.ShakeCamera(.25f, .3f, 16, true);
		fire.SetActive(false);
		rigidBody2D.isKinematic = false;
		gunnerBody.isKinematic = false;
		blimpMover.enabled = false;
		// Scheduled at the start; 15 s outlasts the roughly 5.2 s sequence below.
		Destroy(gameObject, 15);
		audioSource.Stop();
		gameObject.layer = 9;
		GameCore.core.PlaySound("EnemyDie1", myTransform.position);
		Transform balloonTransform = baloon.transform;
		WaitForSeconds timer = new WaitForSeconds(.1f);
		// 50 steps of 0.1 s tilt the balloon up to 49 * 0.64 = 31.36 degrees; each step has a 42%
		// chance of a burst whose random pitch scales its shake and starburst.
		for(int x = 0; x < 50; x++) {
			balloonTransform.localRotation = Quaternion.Euler(0,0, x * .64f);
			
			if(Random.Range(0f, 1f) < .42f) {
				Vector3 pos = GameCore.RandomVector3(-4.5f, 4.5f, -1.75f, 1.75f, 0);
				float pitch = Random.Range(.6f, 1f);
				GameCore.core.PlaySound("Explosion", myTransform.position, pitch);
				SpecialEffectController.specialEffects.ShakeCamera(.21f * pitch, .25f * pitch, (int)(13 * pitch), true);
				SpecialEffectController.specialEffects.InstantiateStarburst(myTransform.position + pos, 16 * (pitch * pitch));
				GameCore.core.FlashForeground(0, .2f, Color.yellow, .3f * pitch);
				if(Random.Range(0f, 1f) < .75f) {
					SpecialEffectController.specialEffects.InstantiateElectricSparks(myTransform.position + pos, (int)(8 * pitch));
				}
			}
			yield return timer;
		}
		// Rewards come only after the sequence; the case chance is 75% times the game's
		// multiplier, and BossKilled is reported last.
		GameController.game.AddScore(score);
		GameController.game.InstantiateGold(myTransform.position + Vector3.up * 1, gold);
		GameController.game.InstantiateItem(myTransform.position + Vector3.up * 1, CrateItem.Hoagie);
		if(Random.Range(0f, 1f) < .75f * GameController.game.masterCaseChanceMultiplier) {
			GameController.game.InstantiateCase(myTransform.position);
		}
		ProgressManager.AddEnemiesKilled(1);
		GameCore.core.PlaySound("Explosion", myTransform.position, .4f);
		GameCore.core.PlaySound("Explosion", myTransform.position, .5f);
		GameCore.core.PlaySound("Explosion", myTransform.position, .6f);
		GameCore.core.PlaySound("Fireball", myTransform.position, .7f);
		GameCore.core.FlashForeground(0f, 2.0f, Color.white, 1.0f);
		baloon.SetActive(false);
		smoke.SetActive(false);
		SpecialEffectController.specialEffects.ShakeCamera(1f, .5f, 60, true);
		SpecialEffectController.specialEffects.InstantiateStarburst(myTransform.position, 45);
		SpecialEffectController.specialEffects.InstantiateStarburst(myTransform.position, 20);
		yield return timer;
		SpecialEffectController.specialEffects.InstantiateFireSplash(myTransform.position, 4.75f);
		yield return timer;
		SpecialEffectController.specialEffects.InstantiateElectricSparks(myTransform.position, 8);
		SpecialEffectController.specialEffects.InstantiateElectricSparks(myTransform.position + GameCore.RandomVector3(-4.5f, 4.5f, -1.75f, 1.75f, 0), 6);
		SpecialEffectController.specialEffects.InstantiateElectricSparks(myTransform.position + GameCore.RandomVector3(-4.5f, 4.5f, -1.75f, 1.75f, 0), 6);
		BossManager.bossManager.BossKilled(Boss.Blimp);
	}
}
