using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using SuperPuckJamData;

/******************************************************************
 * 
 * Controller responsible for animating, moving, and controlling the player character during gameplay
 * 
 * *****************************************************************/
public class PlayerController : MonoBehaviour 
{
	/********************************************
	 * 
	 * Inspector Variables
	 * 
	 * ******************************************/
	public float speedUp = 1.0f;				//Current speed modifier for the player character
	public bool startup = true;					//Is the player character currently starting up for gameplay

	public SpriteRenderer rendBody;				//Renderer responsible for character's torso sprite
	public SpriteRenderer rendLegs;				//Renderer responsible for character's legs sprite
	public Transform blade;						//Transform for the player's hockey stick
	public SpriteRenderer puck;					//Renderer for the selected hockey puck
	public SpriteRenderer arrow;				//Renderer for the arrow showing direction of player's next stick motion
	public SpriteRenderer arrowHead;			//Renderer for the arrowhead showing direction of player's next stick motion
	public SpriteRenderer speedBall;			//Renderer for blue orb that appears when player has active speed bonus
	public BoxCollider2D boxCollider2D;			//Physics collider for the player
	public Rigidbody2D rigidBody2D;				//Physics body for the player
	public Animator animator;					//Animator attached to the player
	
	public GameObject particleHowitzer;			//Reference to the flaming particle effect for when Howitzer is active
	public GameObject particleEnforcer;			//Reference to the bubble particle effect for when Enforcer is active
	public GameObject particleWaveMode;			//Reference to the wave modde particle effect for whewn Wave Mode is active
	public GameObject particleShield;			//Reference to the shield particle effect for when Shield is active
	public GameObject puckParticleSystem;		//What particle effect should move alongside the hockey puck

	//Time to wait for a number of frames, used with different waits to avoid constant creation of new WaitFor references
	private WaitForSeconds wait0_4 = new WaitForSeconds(0.4f);
	private WaitForSeconds wait0_015 = new WaitForSeconds(0.015f);
	private WaitForSeconds wait0_03 = new WaitForSeconds(0.03f);
	private WaitForSeconds wait5 = new WaitForSeconds(5f);
	private WaitForSeconds wait0_7 = new WaitForSeconds(0.7f);

	public Transform myTransform;				//Reference to this transform
	public Transform puckTransform;				//Reference to hockey puck's transform
	public Transform arrowTransform;			//Reference to arrow's transform
	public Transform arrowHeadTransform;		//Reference to arrowhead's transform
	public Transform speedBallTransform;		//Reference to speed ball's transform

	public ParticleSystem speedBallParticleA;	//Reference to particle system A for speed ball, located on speed ball
	public ParticleSystem speedBallParticleB;	//Reference to particle system B for speed ball, located on speed ball
	public ParticleSystem speedBallParticleC;	//Reference to particle system C for speed ball, located on speed ball
	public ParticleSystem speedBallParticleD;	//Reference to particle system D for speed ball, located on speed ball

	public AudioSource audioSource;				//Audio source for Howitzer mode on this player's hockey puck
	public AudioSource enforcerAudioSource;		//Audio source for Enforcer mode on this player's body

	public SpriteRenderer pendant;				//Renderer responsible for a pendant equipment on the player's body
	public SpriteRenderer chain;				//Renderer responsible for a chain necklace equipment pendant if equipped
	public SpriteRenderer hat;					//Renderer responsible for a hat equipment on the player's head when facing front
	public SpriteRenderer hatTurned;			//Renderer responsible for a hat equipment on the player's head when facing away
	public SpriteRenderer mask;					//Renderer responsible for a mask equipment on the player's face when facing front
	public SpriteRenderer maskTurned;			//Renderer responsible for a mask equipment on the player's face when facing away

	public SpriteRenderer pet;					//Renderer responsible for a pet, if equipped
	public GameObject petAirEffect;				//The particle effect associated with a pet using the Flying AI

	public GameObject sphere;					//The expanding mesh object that acts as a hit effect for the player when hit, get it?
	public MeshRenderer sphereRenderer;			//Spehere renderer for main emission coloring
	public MeshRenderer sphereRenderer2;		//Sphere renderer for background emission coloring
	public Transform sphereTransform;			//Reference to sphere's transform
	public Transform sphereTransform2;			//Reference to back background sphere's transform

	public GameObject necklaceMaster;			//Reference to pendant's master game object
	public GameObject hatMaster;				//Reference to hat's master gameObject
	public GameObject maskMaster;				//Reference to mask's master gameObject

	public ButtonEffect collectEffectLegs;		//Object showing currency's gain
	public ButtonEffect collectEffectBody;		//Object showing currency's gain

	public CircleCollider2D collectCollider;	//Radial collider with which to collect currency debris

	public float uberCount = 0;					//Count for how many uber items the player has
	public int life = 1;						//Current player's life points
	public float rage = 0f;						//Current player's rage level
	public float swing = 1f;					//Current player's ability to "swing" or attack, like an action scale
	public int maxLife = 1;						//Maximum life points that the player can have
	public bool dying = false;					//Is the player currently dying
	public bool invincible = false;				//Is the player currently invincible
	public bool rainbowMode = false;			//Is rainbow mode currently active
	public bool tutorialMode = false;			//Is tutorial mode currently active, don't let the player die in tutorial

	/********************************************
	 * 
	 * Calculated Variables
	 * 
	 * ******************************************/

	public float HowitzerMode					//Property setter for how much time of howitzer mode is currently active
	{
		get
		{
			return this.howitzerMode;
		}
		set
		{
			this.howitzerMode = value;
			// Every positive assignment calls Play, which restarts the clip. WaveMode and
			// ShieldMode switch effects only when crossing zero.
			if (value > 0)
			{
				this.particleHowitzer.SetActive(true);
				this.puckParticleSystem.SetActive(true);
				this.audioSource.Play();
			}
			else
			{
				this.particleHowitzer.SetActive(false);
				this.puckParticleSystem.SetActive(false);
				this.audioSource.Stop();
			}
		}
	}

	public float EnforcerMode					//Property setter for how much time of enforcer mode is currently active
	{
		get
		{
			return this.enforcerMode;
		}
		set
		{
			this.enforcerMode = value;
			// As with HowitzerMode, every positive assignment restarts the Enforcer audio,
			// including the decrement in Hit.
			if (this.enforcerMode > 0)
			{
				this.particleEnforcer.SetActive(true);
				this.enforcerAudioSource.Play();
			}
			else
			{
				this.particleEnforcer.SetActive(false);
				this.enforcerAudioSource.Stop();
			}
		}
	}

	public float WaveMode						//Property setter for how much time for wave mode is currently active
	{
		get
		{
			return this.waveMode;
		}
		set
		{
			// The effect switches only on the crossing up from zero, so the per-frame decay does
			// not restart the particles. The field is written last because the check reads the old
			// value.
			if (value > 0f && waveMode <= 0f)
				this.particleWaveMode.SetActive(true);
			else if (value <= 0f)
				this.particleWaveMode.SetActive(false);
			this.waveMode = value;
		}
	}

	public float ShieldMode						//Property setter for how much time of shield mode is currently active
	{
		get
		{
			return this.shieldMode;
		}
		set
		{
			// The particles appear on the first charge and disappear when the last charge is used,
			// e.g. going from 1 to 0.
			if (value > 0 && shieldMode <= 0)
				this.particleShield.SetActive(true);
			else if (value <= 0)
				this.particleShield.SetActive(false);
			this.shieldMode = value;
		}
	}

	private float sparkCount = 0f;				//Counter for creating spark particle effects while hockey puck is nearby player's torso
	private float howitzerMode = 0f;			//Current time of howitzer mode
	private float enforcerMode = 0f;			//Current time of enforcer mode
	private float waveMode = 0f;				//Current time of wave mode
	private float shieldMode = 0f;				//Current time of shield mode
	private int speedPotions = 0;				//Speed potions running; only the last to end resets

	private Vector3 playerPosition;				//Position of player at start
	private Vector3 arrowHeadPosition;			//Position of arrowhead at start

	//Start the player character at start of new level
	public void StartUp()
	{
		this.startup = true;
		this.StartCoroutine(this.StartUpSub());
	}

	//Sub-function for StartUp to handle start-up movement
	public IEnumerator StartUpSub()
	{
		//Start repositioning to where player should currently be
		float delta = 0.075f;
		// The step starts at 0.075 and shrinks by 0.00045 per pass, so the run-in slows as it
		// arrives. The 6 units are covered after about 134 passes, when the step is near 0.015.
		// That takes roughly 2 s at 0.015 s per pass, and the 0.005 floor is never reached with
		// these numbers.
		for (float x = 6f; x > 0; )
		{
			// This uses the same sine sway as Update, so the hand-off when startup turns false
			// only adds Update's curve offset.
			myTransform.position = new Vector3(playerPosition.x - x + (Mathf.Sin(Time.time * 0.5f) * 0.25f), playerPosition.y + (Mathf.Sin(Time.time) * 0.33f), 0f);
			x -= delta;
			delta -= 0.00045f;
			if (delta < 0.005f)
				delta = 0.005f;
			yield return this.wait0_015;
		}
		// From here on Update drives the position.
		this.startup = false;
	}

	void Awake()
	{
		//Store initial position of player
		this.playerPosition = myTransform.position;
		// These are stored before any movement. Update, StartUpSub and RotateArrow all work
		// relative to these rest positions.
		this.arrowHeadPosition = arrowHeadTransform.position;
	}

	/// <summary>
	/// The puck is indexed without a ContainsKey check, so one must always be equipped. Pendant,
	/// hat and mask are optional.
	/// </summary>
	void Start()
	{
		//Load appropraite hockey puck
		puck.sprite = GameCore.core.puckImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.puck]].imageNumber];

		//Load appropriate pendant equipment
		if (GameCore.core.profile.equippedEquipment.ContainsKey((int)SuperPuckJamData.Equipment.EquipmentType.pendant))
		{
			this.necklaceMaster.SetActive(true);
			this.pendant.sprite = GameCore.core.necklaceImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.pendant]].imageNumber];
			if (GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.pendant]].name.Contains("Uber"))
			{
				this.uberCount++;
			}
		}
		
		//Load appropriate hat equipment
		if (GameCore.core.profile.equippedEquipment.ContainsKey((int)SuperPuckJamData.Equipment.EquipmentType.hat))
		{
			this.hatMaster.SetActive(true);
			this.hat.sprite = GameCore.core.hatImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.hat]].imageNumber];
			// In each list the turned image directly follows the front one, hence imageNumber + 1.
			this.hatTurned.sprite = GameCore.core.hatImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.hat]].imageNumber + 1];
			if (GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.hat]].name.Contains("Uber"))
			{
				// Uber hats are raised 0.11 and scaled 1.1, and each Uber piece adds one to
				// uberCount.
				this.hat.transform.Translate(new Vector3(0, 0.11f, 0));
				this.hatTurned.transform.Translate(new Vector3(0, 0.11f, 0));
				this.hat.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				this.hatTurned.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				this.uberCount++;
			}
		}
		
		//Load appropriate mask equipment
		if (GameCore.core.profile.equippedEquipment.ContainsKey((int)SuperPuckJamData.Equipment.EquipmentType.mask))
		{
			this.maskMaster.SetActive(true);
			this.mask.sprite = GameCore.core.maskImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.mask]].imageNumber];
			this.maskTurned.sprite = GameCore.core.maskImages[GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.mask]].imageNumber + 1];
			if (GameCore.core.profile.equipment[GameCore.core.profile.equippedEquipment[(int)SuperPuckJamData.Equipment.EquipmentType.mask]].name.Contains("Uber"))
			{
				this.mask.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
				this.maskTurned.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
				this.uberCount++;
			}
		}

		//Load appropriate pet
		foreach (KeyValuePair<int, Pet> KVP in GameCore.core.profile.equippedPets)
		{
			// All pets share one renderer, so each entry overwrites the sprite and the offsets
			// below add up per entry.
			pet.gameObject.SetActive(true);
			LightMover lm = pet.GetComponent<LightMover>();
			this.pet.sprite = GameCore.core.petImages[KVP.Value.imageNumber];
			if (KVP.Value.movementType == "sh")
			{
				lm.enabled = false;
			}
			if (KVP.Value.movementType == "fl")
			{
				this.pet.transform.Translate(-0.25f, 0.5f, 0f);
				this.petAirEffect.SetActive(true);
			}
			if (KVP.Value.movementType == "gr" || KVP.Value.movementType == "sl")
			{
				this.pet.transform.Translate(-0.4f, -2.6f, 0f);
				lm.sortOrderBase = 18;
				lm.sortOrderMultiplier = 12;
				if (KVP.Value.movementType == "sl")
				{
					lm.sparking = true;
				}
				else
				{
					lm.jumping = true;
				}
			}
		}
		this.animator.SetTrigger("Run");
	}

	//Per-frame update
	void Update()
	{
		// While the player is dying or the game is paused, swing recharge, wave decay and the sway
		// all stop.
		if (!this.dying && !GameController.game.paused) 
		{
			//Update swing percentage based on gameplay gear and gameplay speed
			if (this.swing < 1f)
				this.swing += GameController.game.masterStickRechargeRate * Time.deltaTime * (this.WaveMode  > 0 ? 1.25f : 1) * (this.EnforcerMode > 0 ? 1.1f : 1f);

			//Update wave mdoe if active
			if (this.WaveMode > 0)
				this.WaveMode -= 0.1f * Time.deltaTime;
			
			//Update player position from the start-up animation
			if (!this.startup)
			{
				Vector3 pos = this.playerPosition;
				pos.x += Mathf.Sin(Time.time * 0.5f) * 0.25f;
				pos.y += (Mathf.Sin(Time.time) * 0.33f) + (BackgroundController.background.curveAmount * 0.0185f);
				myTransform.position = pos;
			}

			//Update sorting order values for rendering the player properly in depth with the stage
			this.rendBody.sortingOrder = 25 - Mathf.RoundToInt(myTransform.position.y * 10f);
			this.rendLegs.sortingOrder = this.rendBody.sortingOrder - 1;
			this.puck.sortingOrder = this.rendLegs.sortingOrder;
			this.arrow.sortingOrder = this.rendLegs.sortingOrder - 1;
			this.arrowHead.sortingOrder = this.arrow.sortingOrder;
			this.pendant.sortingOrder = this.rendBody.sortingOrder + 2;
			this.chain.sortingOrder = this.rendBody.sortingOrder + 1;
			this.hat.sortingOrder = this.pendant.sortingOrder;
			this.hatTurned.sortingOrder = this.pendant.sortingOrder;
			this.mask.sortingOrder = this.chain.sortingOrder;
			this.maskTurned.sortingOrder = this.chain.sortingOrder;
			
			//Update particle emission from flaming puck
			this.sparkCount += Time.deltaTime;
			// Blade sparks are limited to one per 0.016 s of frame time, while the puck spark
			// below is spawned every frame.
			if (this.sparkCount > 0.016f) //60 fps equivalent sparks
			{
				SpecialEffectController.specialEffects.InstantiateSpark(this.blade.position, this.chain.sortingOrder);
				this.sparkCount = 0f;
			}
			if (this.puckTransform.gameObject.activeInHierarchy)
				SpecialEffectController.specialEffects.InstantiateSpark(this.puckTransform.position, this.chain.sortingOrder);
			
			//Update rainbow coloring
			if (this.rainbowMode)
				this.puck.color = new Color((Mathf.Sin(Time.time * 4) * 0.5f) + 0.5f, (Mathf.Sin(Time.time * 4 + 2) * 0.5f) + 0.5f, (Mathf.Sin(Time.time * 4 + 4) * 0.5f) + 0.5f, 1);
			
			//Occassionally restart wave mode particle effect to smooth out pulses for prettiness
			if (this.waveMode > 0 && !this.particleWaveMode.activeSelf)
			{
				this.particleWaveMode.SetActive(false);
				this.particleWaveMode.SetActive(true);
			}
		}
	}

	//Detect triggering with an enemy
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.tag == "Ene" && !dying)
		{
			EnemyController enemy = col.GetComponent<EnemyController>();
			if (!enemy.disabled && !enemy.dying)
			{
				Vector3 enemyPos = enemy.myTransform.position;
				// This compares distances from y = 0, not the signed gap: y values of 0.4 and -0.5
				// give 0.1.
				if (Mathf.Abs(Mathf.Abs(enemyPos.y) - Mathf.Abs(this.myTransform.position.y)) < enemy.attackRange)
				{
					if (this.invincible)
					{
						enemy.disabled = true;
						// Delays are divided by game speed, so at speed 2 a hitDelay of 0.6
						// becomes 0.3 s. The enemy's current life is passed as the damage.
						this.StartCoroutine(this.AutoAttackDelay(enemy, enemy.hitDelay / GameController.game.speed, enemy.life));
					}
					else
					{
						//Check for managed damage preemptive strikes or countering
						enemy.animator.SetTrigger("Attack");
						// The two rolls are independent. With a preemptive chance of 0.2 and a
						// counter chance of 0.25, a counter happens 0.8 × 0.25 = 20% of the time.
						// Enemies with ignoreAutoStick always take the plain-hit branch.
						if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterStickPreemptivePercentage && !enemy.ignoreAutoStick)
						{
							//Preemptive these enemies' attacks and hit only if successful
							this.animator.SetTrigger("Swing");
							enemy.TemporaryDisable(0.25f);
							// The enemy's hit is scheduled at 1.2 times the delay and may be
							// cancelled, while the player's strike lands at 1 times. A strike that
							// kills the enemy therefore lets HitDelay drop the enemy's hit.
							this.StartCoroutine(this.HitDelay(enemy.damage, enemy.hitDelay * 1.2f / GameController.game.speed, enemy, false, true));
							this.StartCoroutine(this.AutoAttackDelay(enemy, enemy.hitDelay / GameController.game.speed, GameController.game.masterStickAutoDamage));
							SpecialEffectController.specialEffects.CameraFlash(0.50f, 0.5f);
							DisplayController.display.FlashSpecial("Preemptive Strike!", 0.25f, 2f);
							ProgressManager.AddPreemptiveStrikes(1);
						}
						else if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterStickCounterattackPercentage && !enemy.ignoreAutoStick)
						{
							//Counter-attack these enemies' attacks and hit only if successful
							this.animator.SetTrigger("Swing");
							enemy.TemporaryDisable(0.25f);
							// AllowCancel is false here, so the player still takes the hit unless
							// the miss roll succeeds. The auto strike deals double damage in
							// return.
							this.StartCoroutine(this.HitDelay(enemy.damage, enemy.hitDelay / GameController.game.speed, enemy, false, false));
							this.StartCoroutine(this.AutoAttackDelay(enemy, enemy.hitDelay / GameController.game.speed, GameController.game.masterStickAutoDamage * 2));
							DisplayController.display.FlashSpecial("Counterattack!", 0.25f, 1.5f);
							ProgressManager.AddCounterAttacks(1);
						}
						else
						{
							// Setting disabled makes the check above skip this enemy, so later
							// trigger-stay frames do not queue another hit from it.
							enemy.disabled = true;
							this.StartCoroutine(this.HitDelay(enemy.damage, enemy.hitDelay / GameController.game.speed, enemy, true, true));
						}
					}
				}
			}
		}
	}

	//Detect triggering with a projectile
	void OnTriggerEnter2D(Collider2D col)
	{
		// A projectile already touching collectCollider when it enters is ignored completely, not
		// just its damage.
		if (col.tag == "Pro" && !dying && !this.collectCollider.IsTouching(col))
		{
			Projectile projectile = col.GetComponent<Projectile>();
			//Each projectile will do different damage based on its type
			if (projectile.type == "Bot")
			{
				//Hit by a bottle, do 1 hit point of damage, cost 5% rage
				projectile.Hit(false, true);
				// While invincible, the projectile's Hit and the stat counters still run, and only
				// the damage is skipped.
				ProgressManager.AddHitByBottles(1);
				if (!this.invincible)
					this.Hit(1, projectile.myTransform.position, true, true);
			}
			else if (projectile.type == "Keg" || projectile.type == "BKeg" || projectile.type == "KegL")
			{
				//Hit by a keg, do 2 hit points of damage, cost 10%
				projectile.Hit(false, true, 3);
				ProgressManager.AddHitByKegs(1);
				if (!this.invincible)
					this.Hit(2, projectile.myTransform.position, true, true);
			}
			else if (projectile.type == "Tir")
			{
				//Hit by a tire, do 1 hit point of damage, cost 5%
				projectile.Hit(false, true);
				ProgressManager.AddHitByTires(1);
				if (!this.invincible)
					this.Hit(1, projectile.myTransform.position, true, true);
			}
			else if (projectile.type == "Gla")
			{
				//Hit by glass, do 1 hit point of damage, cost 5%
				projectile.Hit(false, true);
				ProgressManager.AddHitByGlass(1);
				if (!this.invincible)
					this.Hit(1, projectile.myTransform.position, true, true);
			}
			else if (projectile.type == "TSh" && !projectile.disabled)
			{
				//Hit by shirt, do 1 hit point of damage, cost 5%, projectile will reset to its stick choke point
				projectile.Hit(false, true);
				ProgressManager.AddHitByTShirts(1);
				if (!this.invincible)
					this.Hit(1, projectile.myTransform.position, true, true);
			}
			// This is a separate if, but the type strings differ, so a projectile still matches at
			// most one branch.
			if (projectile.type == "Sti" && !projectile.disabled)
			{
				//Hit by stick, do 1 hit point of damage, cost 5%
				projectile.Hit(false, true);
				if (!this.invincible)
					this.Hit(1, projectile.myTransform.position, true, true);
			}
		}
	}

	//Track when player will autohit enemies of this type
	public IEnumerator AutoAttackDelay(EnemyController Enemy, float Delay, float Damage)
	{
		//Wait for a delay
		yield return new WaitForSeconds(Delay);
		
		//Hit the enemy
		GameController.game.HitEnemy(Enemy, Enemy.myTransform.position, Damage, true);
	}
	
	public IEnumerator HitDelay(int Damage, float Delay, EnemyController Enemy, bool AnimateHit, bool AllowCancel)
	{
		//Wait for a delay
		yield return new WaitForSeconds(Delay);
		
		//Track whether or not the hit should still happen
		bool HitFinally = true;
		
		//Check whether or not the enemy is still going to hit us
		if (AllowCancel && (Enemy.dying || !GameController.Near(Enemy.myTransform.position, this.myTransform.position, 5.25f)))
		{
			HitFinally = false;
		}
		else 
		{
			if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterEnemyMissPercentage)
			{
				//Miss the enemy altogether
				DisplayController.display.FlashSpecial("Whiff!", 0, 2.5f);
				HitFinally = false;
			}
		}
		
		//Hit if appropriate
		if (HitFinally)
		{
			this.Hit(Damage, Enemy.HitPoint(), AnimateHit, true);
			ProgressManager.AddHitByEnemies(1);
		}
	}

	//Take damage and compelte any associated effects for player being hit
	public void Hit(int Damage, bool AnimateHit, bool CostRage)
	{
		this.Hit(Damage, myTransform.position, AnimateHit, CostRage);
	}
	
	//Take damage and compelte any associated effects for player being hit
	public void Hit(int Damage, Vector3 Position, bool AnimateHit, bool CostRage)
	{
		//Stop if the GameController is tracking that the game is already over
		if (GameController.game.gameOver)
			return;
		
		//Track whether or not this hit should really process or be avoided for some reason
		bool HitAccepted = false;
		
		//Check for shield
		if (this.ShieldMode > 0 && CostRage)
		{
			//Has shield, remove use of shield, remove 1 hp of damage, reduce hit shake
			if (GameController.game.masterShieldDamage > 0)
			{
				// The shield is checked first and only when CostRage is true. It absorbs the whole
				// hit whatever the damage, uses one charge, and leaves HitAccepted false, so
				// Enforcer and wave mode are kept.
				GameController.game.PerformShieldBoom();
			}
			SpecialEffectController.specialEffects.ShakeCamera(0.16f * Damage, 0.09f * Damage, 10 * Damage, true);
			this.ShieldMode -= 1;
		}
		else if ((UnityEngine.Random.Range(0f, 1f) < GameController.game.masterDamageAvoidPercentage) ||
					(Damage > 1 && UnityEngine.Random.Range(0f, 1f) < GameController.game.masterDamageAvoidCriticalPercentage))
		{
			//chance to completely ignore damage
			SpecialEffectController.specialEffects.ShakeCamera(0.16f * Damage, 0.09f * Damage, 10 * Damage, true);
			// A two-damage hit is avoided with chance a + (1 − a) × c, where a and c are the two
			// avoid percentages. An avoided hit leaves life, rage, Enforcer and wave mode
			// untouched.
			DisplayController.display.FlashSpecial("'Tis But A Scratch!",0, 2f);
			ProgressManager.AddDamageNeglected(1);
		}
		else if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterRageEnragePercentage || 
				(this.enforcerMode > 0 && GameCore.core.profile.specialAttacks["Enforcer"].modifierSecondary == 1))
		{
			//Chance to convert damage into Rage
			this.life -= Damage;
			// Life still drops here, but EnragePlayer is called instead of RemoveRage and there is
			// no red flash. Enforcer and wave mode are still consumed because HitAccepted is set.
			GameController.game.EnragePlayer(Damage);
			HitAccepted = true;
		}
		else
		{
			//Accept a real hit
			HitAccepted = true;
			this.life -= Damage;
			SpecialEffectController.specialEffects.ShakeCamera(0.16f * Damage, 0.15f * Damage, 11 * Damage, true);
			if (CostRage)
			{
				// Rage loss scales with damage: a masterRageHitLoss of 0.05 and a keg's 2 damage
				// remove 0.1.
				GameController.game.RemoveRage(Damage * GameController.game.masterRageHitLoss);
			}
			GameCore.core.FlashForeground(0, 0.2f, Color.red, 0.4f, false);
		}

		//Enforcer special attack reduce
		if (HitAccepted && this.EnforcerMode > 0)
		{
			this.EnforcerMode -= 1;
			GameController.game.PerformEnforcerBoom();
		}

		//Stop wave mode if active
		if (HitAccepted && this.WaveMode > 0)
		{
			this.WaveMode = 0;
		}

		//Reset Combo, since player has been injured
		GameController.game.ResetCombo();
		// The combo and player resets run for every hit that gets this far, including shielded and
		// avoided ones.
		GameController.game.ResetPlayer();
		SpecialEffectController.specialEffects.InstantiateStarburst(Position, Damage);
		if (HitAccepted)
		{
			SpecialEffectController.specialEffects.InstantiateBlood(Position, 2 + Damage * 2);
		}
		GameCore.core.PlaySound("PlayerHit1", UnityEngine.Random.Range(0.85f, 1.05f));
		GameCore.core.PlaySound("PlayerHit2", UnityEngine.Random.Range(0.85f, 1.05f));

		// The tutorial puts life back to 1 before the life check below, so the death path is never
		// reached there.
		if (this.tutorialMode && this.life <= 0)
		{
			//Never die for demonstrating true gameplay
			this.life = 1;
		}
		else
		{
			//Start heartbeat for near-death
			if (HitAccepted && this.life == 1)
				DisplayController.display.Heartbeat();
		}

		if (this.life > 0)
		{
			//Has more lives, start animation and shaking
			if (AnimateHit)
				this.animator.SetTrigger("Hit");
			this.StartCoroutine(this.Shake());
		}
		else
		{
			//Death, if first death, give choice of saving item or watching ad to grant new life
			if (!this.dying) 
			{
				//Delivery upgrade help information
				if (GameCore.core.profile.upgrades.delivery > 0 && GameController.game.savedItem != null)
				{
					// This uses life after the hit. At life -1, an item worth 2 life saves the
					// player (sum 1), while one worth 1 does not (sum 0).
					if (GameController.game.savedItem.life + this.life > 0)
					{
						//Has a saved item that would save the player
						GameController.game.itemButton.ButtonPressed();
						DisplayController.display.FlashSpecial("Saved!", 0, 3.5f);
					}
					else if (GameController.game.savedItem.type == "Shield")
					{
						//Has a shield instead that blocks the damage
						GameController.game.itemButton.ButtonPressed();
						this.shieldMode = 0;
						// This returns this hit's damage, putting life back where it was before
						// the hit.
						this.life += Damage;
						DisplayController.display.FlashSpecial("Saved!", 0, 3.5f);
					}
					else
					{
						//Die for real
						this.StartCoroutine(this.Die());
					}
				}
				else
				{
					//Otherwise, die
					this.StartCoroutine(this.Die());
				}
			}
		}
	}

	//Process shaking for damage
	IEnumerator Shake()
	{
		// This runs 13 passes shrinking from 1.2 toward 0. Translate accumulates the offsets, but
		// Update overwrites the position every frame outside start-up, so the drift does not
		// persist.
		for (float x = 1.2f; x >= 0; x -= 0.1f)
		{
			this.myTransform.Translate(GameCore.RandomVector3(-0.2f * x, 0.2f * x, -0.2f * x, 0.2f * x, 0));
			yield return this.wait0_015;
		}
	}

	//Process death and animate out
	IEnumerator Die()
	{
		GameController.game.PrepareAds();
		GameCore.core.PlaySound("PlayerDie1");
		SpecialEffectController.specialEffects.ShakeCamera(1f, 0.21f, 30, true);
		SpecialEffectController.specialEffects.InstantiateStick(this.myTransform.position, true);
		// With kinematic and trigger turned off, the body falls and collides under physics. The
		// gravity scale and the impulse throw it up and to the left.
		this.rigidBody2D.isKinematic = false;
		this.pet.GetComponent<Rigidbody2D>().isKinematic = false;
		this.animator.SetBool("Die", true);
		this.pendant.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(0.5f, 3f), UnityEngine.Random.Range(1f, 4f)), ForceMode2D.Impulse);
		this.pendant.GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(-1f, 1f), ForceMode2D.Impulse);
		this.hat.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(0.5f, 3f), UnityEngine.Random.Range(1f, 4f)), ForceMode2D.Impulse);
		this.hat.GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(-1f, 1f), ForceMode2D.Impulse);
		this.mask.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(0.5f, 3f), UnityEngine.Random.Range(1f, 4f)), ForceMode2D.Impulse);
		this.mask.GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.Range(-1f, 1f), ForceMode2D.Impulse);
		this.boxCollider2D.isTrigger = false;
		// This is set before the first yield, so Update, both trigger handlers and the death
		// branch of Hit stop treating the player as alive during the fall.
		this.dying = true;
		myTransform.Rotate(0, 0, 12);
		this.rigidBody2D.AddTorque(50f);
		this.rigidBody2D.gravityScale = 1.5f;
		this.rigidBody2D.AddForce(new Vector2(UnityEngine.Random.Range(-3.5f, -1.5f), 7f), ForceMode2D.Impulse);
		// Time.timeScale is global. WaitForSeconds runs on scaled time, so at 0.55 the 0.7 s wait
		// lasts about 1.27 s of real time before the scale is restored.
		Time.timeScale = 0.55f;
		yield return this.wait0_7;
		Time.timeScale = 1f;
		// The fade takes 21 steps of 0.05 alpha, about 0.3 s at 0.015 s per step.
		for (float x = 1; x >= 0; x -= 0.05f)
		{
			this.rendBody.color = new Color(this.rendBody.color.r, this.rendBody.color.g, this.rendBody.color.b, x);
			this.rendLegs.color = this.rendBody.color;
			yield return this.wait0_015;
		}
		GameController.game.GameOver(true);
		yield return this.wait5;
		// Deactivating the object also stops any coroutines still running on this component.
		this.gameObject.SetActive(false);
	}

	//Animate the player's hit effect sphere
	public IEnumerator ShowSphere(float multiplier)
	{
		//Initialize some colors and timing
		Color white = new Color(1, 1, 0.85f, 0.85f);
		Color grey = new Color(1, 1, 0.85f, 0.5f);
		Color clear = new Color(1, 1, 0.85f, 0f);
		yield return this.wait0_4;

		//Process expansion
		this.sphere.SetActive(true);
		this.sphereTransform2.gameObject.SetActive(true);
		GameCore.core.PlaySound("Lightning");
		// The sphere grows from x 5 to 10 at 20 per second, about 0.25 s in all. It fades in over
		// x 5 to 6 and out over 6 to 10, and the back sphere stays at 90% scale.
		for (float x = 5; x <= 10; x += 20 * Time.deltaTime)
		{
			float size = x * multiplier;
			float size2 = size * 0.9f;
			this.sphereTransform.localScale = new Vector3(size, size, size);
			this.sphereTransform2.localScale = new Vector3(size2, size2, size2);
			if (x > 6)
			{
				this.sphereRenderer.materials[0].color = Color.Lerp(white, clear, (x - 6) / 4);
				this.sphereRenderer2.materials[0].color = Color.Lerp(grey, clear, (x - 6) / 4);
			}
			else
			{
				this.sphereRenderer.materials[0].color = Color.Lerp(clear, white, x - 5);
				this.sphereRenderer2.materials[0].color = Color.Lerp(clear, grey, x - 5);
			}
			// Yielding 0 waits one frame.
			yield return 0;
		}
		
		//Disable after finishing expansion
		this.sphere.SetActive(false);
		this.sphereTransform2.gameObject.SetActive(false);
	}

	//Rotate the arrow to a direction and length based on a player drag
	public void RotateArrow(Vector2 Start, Vector2 End)
	{
		//Calculate properties from the drag
		Vector2 difference = Start - End;

		//Reverse Y axis if applicable
		if (GameCore.core.settings.invertYAxis)
			difference = new Vector2(difference.x, -difference.y);

		//set arrow
		float ang = 0;
		// Each branch gives the usual counter-clockwise angle of difference, and the ang > 90 step
		// below shifts it. A bottom-right drag ends at 360 plus its signed angle, while left-hand
		// drags end above 360 and never pass. Only directions from -50 to 85 degrees show the
		// arrow: (1, -1) gives 315 and shows it, while (1, -1.5) gives about 304 and hides it.
		if (difference.x <= 0 && difference.y <= 0) //bottom left quadrant
			ang = Mathf.Acos(Mathf.Abs(difference.x) / Hyp(difference)) * Mathf.Rad2Deg + 180;
		else if (difference.x <= 0 && difference.y >= 0) //top left quadrant
			ang = Mathf.Acos(difference.y / Hyp(difference)) * Mathf.Rad2Deg + 270;
		else if (difference.x >= 0 && difference.y <= 0) //bottom right quadrant
			ang = Mathf.Asin(difference.x / Hyp(difference)) * Mathf.Rad2Deg + 90;
		else if (difference.x >= 0 && difference.y >= 0) //top right quadrant
			ang = Mathf.Asin(difference.y / Hyp(difference)) * Mathf.Rad2Deg;

		//fix ANOTHER quadrant that seemed bugged
		if (ang > 90)
			ang = ang + 180;

		//Show or don't show the arrow depending on whether the player's input is valid or not
		if ((ang > 310 && ang < 360) || (ang > 0 && ang < 85))
		{
			//valid
			this.arrow.enabled = true;
			this.arrowHead.enabled = true;
			this.arrowTransform.rotation = Quaternion.Euler(0, 0, ang);
			// A drag of 2.048 units gives scale 1 along x.
			this.arrowTransform.localScale = new Vector3(difference.magnitude / 2.048f, 1, 1);
			this.arrowHeadTransform.rotation = Quaternion.Euler(0, 0, ang);
			// Subtracting the sway offset keeps the head with the player, since arrowHeadPosition
			// was stored at rest.
			this.arrowHeadTransform.position = this.arrowHeadPosition + new Vector3(difference.x, difference.y, 0) - (this.playerPosition - this.myTransform.position);
		}
		else
		{
			//invalid
			this.arrow.enabled = false;
			this.arrowHead.enabled = false;
		}
	}

	//Hide the arrow from display
	public void HideArrow()
	{
		this.arrow.enabled = false;
		this.arrowHead.enabled = false;
	}

	//Handle speed powerup for the player
	public IEnumerator SpeedPotion(float Time, float Factor)
	{
		//Initialize altered position and equipment
		Vector3 originalLocalPosition = this.speedBallTransform.localPosition;
		// Inside this method Time is the float parameter, so frame timing has to be written
		// UnityEngine.Time. The player stays invincible for the whole run, taper included.
		this.speedBall.gameObject.SetActive(true);
		this.animator.speed = Factor;
		this.invincible = true;
		this.speedPotions++;

		//Track and update changing speed during this powerup
		this.speedUp = Factor;

		//Travel rates for powerup active window vs decay
		float rateA = this.speedBallParticleA.emissionRate;
		float rateB = this.speedBallParticleB.emissionRate;
		float rateC = this.speedBallParticleC.emissionRate;
		float rateD = this.speedBallParticleD.emissionRate;

		//Process powerup for each frame
		for (float x = Time; x >= 0; x -= 0.03f) //30 fps graphical check
		{
			//Update emission
			this.speedBallTransform.localPosition = originalLocalPosition + GameCore.RandomVector3(-0.1f, 0.1f, -0.05f, 0.05f, 0);
			// The loop lasts about Time seconds, since x drops 0.03 per 0.03 s wait. The last
			// second tapers linearly: with Factor 2, x = 0.5 gives speed 1.5 and half the
			// emission.
			if (x < 1 && this.speedPotions == 1)
			{
				//Taper off powerup and show that it is ending
				this.animator.speed = (1 + (Factor - 1) * (x));
				this.speedUp = 1 + (Factor - 1) * (x);
				// Alpha is a random 0.3–0.8 minus (1 − x), so it reaches 0 once x falls below
				// 0.2–0.7.
				this.speedBall.color = new Color(this.speedBall.color.r, this.speedBall.color.g, this.speedBall.color.b, (UnityEngine.Random.Range(0.3f, 0.8f) - (1 - x)));
				this.speedBallParticleA.emissionRate = rateA * (x / 1);
				this.speedBallParticleB.emissionRate = rateB * (x / 1);
				this.speedBallParticleC.emissionRate = rateC * (x / 1);
				this.speedBallParticleD.emissionRate = rateD * (x / 1);
			}
			else
			{
				//Active speed, so show normally
				this.speedBall.color = new Color(this.speedBall.color.r, this.speedBall.color.g, this.speedBall.color.b, (UnityEngine.Random.Range(0.3f, 0.8f)));
			}
			yield return this.wait0_03;
		}

		//Reset this speed potion, unless another one is still running
		if (--this.speedPotions > 0)
			yield break;
		this.speedBallTransform.localPosition = originalLocalPosition;
		this.speedBall.gameObject.SetActive(false);
		// The rates and position read at entry are restored here.
		this.speedBallParticleA.emissionRate = rateA;
		this.speedBallParticleB.emissionRate = rateB;
		this.speedBallParticleC.emissionRate = rateC;
		this.speedBallParticleD.emissionRate = rateD;
		this.speedUp = 1.0f;
		this.animator.speed = 1.0f;
		this.invincible = false;
	}

	//Simple hypotnuse helper function
	private float Hyp(Vector2 v)
	{
		return Mathf.Sqrt(v.x * v.x + v.y * v.y);
	}
}
