/*
 * Spawns gameplay visual effects and drives camera flash and shake. Pooled particles (blood,
 * sparks, beer, twinkles, starbursts, camera flashes) are fetched from ObjectPooler fields, reset
 * and placed. One-off effects such as flashes, splashes, thrown sticks and heads are created fresh
 * with Instantiate. Awake publishes the instance through a static field and records the camera's
 * starting position, which the shake coroutine offsets from and restores. Flash and shake run as
 * coroutines behind public wrappers, and cameraShakeKey lets a newer shake take over from an older
 * one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpecialEffectController : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so if several instances exist, the last one to wake replaces it.
	/// </summary>
	public static SpecialEffectController specialEffects;
	
	 public GameObject stick;
	 public GameObject fireSplashSmall;
	 public GameObject fireSplashBig;
	 public GameObject checkFlash;
	 public GameObject stickAttackFlash;
	 public GameObject puckstormFlash;
	 public GameObject enforcerEffect;
	 public GameObject enemyHead;
	 public GameObject collectEffect;
	 public GameObject stickChargeEffect;
	 public GameObject itemEffect;
	 
	 public ObjectPooler bloodPool;
	 public ObjectPooler electricSparkPool;
	 public ObjectPooler beerPool;
	 public ObjectPooler sparkPool;
	 public ObjectPooler twinkPool;
	 public ObjectPooler flashPool;
	 public ObjectPooler starburstPool;
	 public ObjectPooler starburstSmallPool;
	 public ObjectPooler starburstSpecialPool;
	 
	 public Camera gameCamera;
	 /// <summary>
	 /// Captured once in Awake; every shake frame is an offset from this point, not from the
	 /// camera's current position.
	 /// </summary>
	 private Vector3 originalCameraLocation;
	
	 /// <summary>
	 /// Holds the key of the shake currently in charge of the camera; each new shake writes its own
	 /// random key here, and older shakes stop when they see it changed.
	 /// </summary>
	 public float cameraShakeKey = 0;
	
	// Use this for initialization
	void Awake(){
		specialEffects = this;
		// gameCamera has to be assigned before Awake runs, or this line throws.
		originalCameraLocation = gameCamera.transform.position;
	}
	
	public void InstantiateBlood(Vector3 Position, int Count){
		// Caps blood at 9 per call, so Count 15 spawns 9; zero or negative spawns nothing.
		if (Count > 9) Count = 9;
		for (int i = 0; i < Count;i++){
			bloodPool.GetObjectRandom().GetComponent<Blood>().Reset(Position);
		}
	}
	
	public void InstantiateElectricSparks(Vector3 Position, int Count){
		for (int i = 0; i < Count;i++){
			electricSparkPool.GetObjectRandom().GetComponent<ElectricSpark>().Reset(Position);
		}
	}
	
	public void InstantiateBeer(Vector3 Position, Vector2 Velocity, bool HitGround, float ForceScale, int Count, float SpriteScale){
		// Ground hits ignore Velocity and throw drops left and up, with x in -0.6..0 and y in
		// 0..0.3, both times ForceScale.
		if (HitGround==true){
			for (int i = 0; i < Count;i++){
				beerPool.GetObjectRandom().GetComponent<Beer>().Reset(
					Position + GameCore.RandomVector3(-0.25f, 0.1f, 0.05f, 0.05f, 0.0f), 
					new Vector2(Random.Range(-0.6f, 0.0f) * ForceScale, Random.Range(0f, 0.3f) * ForceScale),
					SpriteScale);
			}
		}else{
			// Airborne drops shift the random range by 1.25% of Velocity times ForceScale;
			// Velocity.x 40 with ForceScale 1 moves x from -0.5..0.3 to 0..0.8.
			for (int i = 0; i < Count;i++){
				beerPool.GetObjectRandom().GetComponent<Beer>().Reset(
					Position, 
					new Vector2(
						Random.Range(-0.5f + Velocity.x * 0.0125f * ForceScale, 0.3f + Velocity.x * 0.0125f * ForceScale),
						Random.Range(-0.35f + Velocity.y * 0.0125f * ForceScale, 0.25f + Velocity.y * 0.0125f * ForceScale)),
					SpriteScale);
			}
		}
	}
	
	public void InstantiateSparkFull(Vector3 Position, int count, float scaleModifier, float velocityModifier, float alphaModifier){
		for (int i = 0; i < count; i++){
			GameObject temp = sparkPool.GetObject();
			LifeParticle LP = temp.GetComponent<LifeParticle>();
			
			LP.Reset();
			LP.myTransform.position = Position + new Vector3(Random.Range(-0.25f, 0.25f), Random.Range(-0.05f, 0.01f));
			LP.myTransform.rotation = Quaternion.identity;
			
			Rigidbody2D myRigidbody = temp.GetComponent<Rigidbody2D>();			
			// Impulse pushes left and up, with x in -17..-3 and y in 3..5, both multiplied by
			// velocityModifier.
			myRigidbody.AddForce(new Vector2(
				Random.Range(-17f, -3f) * velocityModifier, 
				Random.Range(3f, 5f) * velocityModifier), 
				ForceMode2D.Impulse);
			myRigidbody.AddTorque(2.75f, ForceMode2D.Impulse);
			
			// The colour is only rewritten when the alpha is below 1; at 1 or above, the renderer
			// keeps whatever colour it already has.
			if (alphaModifier < 1f){
				SpriteRenderer sr = temp.GetComponent<SpriteRenderer>();
				sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alphaModifier);
			}
		}
	}
	
	
	/// <summary>
	/// -999 is a marker meaning the sprite keeps its current sorting order.
	/// </summary>
	public void InstantiateSpark(Vector3 Position, int SortOrder = -999){	
		GameObject temp = sparkPool.GetObject();
		
		LifeParticle LP = temp.GetComponent<LifeParticle>();
		LP.Reset();
		LP.myTransform.position = Position + new Vector3(Random.Range(-0.25f, 0.25f), Random.Range(-0.05f, 0.01f));
		LP.myTransform.rotation = Quaternion.identity;
		
		Rigidbody2D myRigidbody = temp.GetComponent<Rigidbody2D>();
		myRigidbody.AddForce(new Vector2(Random.Range(-17f, -3f), Random.Range(3f, 5f)), ForceMode2D.Impulse);
		myRigidbody.AddTorque(2.75f, ForceMode2D.Impulse);
		
		if (SortOrder != -999) 
			temp.GetComponent<SpriteRenderer>().sortingOrder = SortOrder;
	}
	
	public void InstantiateTwinkle(Vector3 Position, int Amount){
		GameObject temp;
		LifeParticle LP;
		for (int i = 0; i < Amount;i++){
			temp = twinkPool.GetObjectRandom();
			// A null from the pool just skips that twinkle.
			if (temp != null){	
				LP = temp.GetComponent<LifeParticle>();
				LP.Reset();
				LP.myTransform.position = new Vector3(Position.x + Random.Range(-2f,-0.5f),Position.y + Random.Range(-0.25f, 0.25f), Position.z);
				Rigidbody2D myRigidbody = temp.GetComponent<Rigidbody2D>();
				myRigidbody.isKinematic = true;
				myRigidbody.isKinematic = false;
				myRigidbody.AddForce(new Vector2(Random.Range(-0.5f, 0.5f),Random.Range(0.0f, 0.5f)),ForceMode2D.Impulse);
			}
		}
	}
	
	public void InstantiateStarburst(Vector3 Position, float Damage, Color ColorModifier){
		
		// Maps Damage to a scale bonus: Damage 1 gives 0, and Damage 3 gives 0.52, so x and y
		// scale become 1.04. Damage 0 gives -0.26, which shrinks x and y to 0.26.
		Damage = (Damage -1) * 0.26f;
		
		GameObject temp;
		temp = starburstPool.GetObject();
		
		temp.transform.position = Position;
		
		LifeParticle LP = temp.GetComponent<LifeParticle>();
		LP.originalScale = new Vector3(0.52f + Damage, 0.52f + Damage, 1f + Damage);
		LP.Reset();
		
		// Color.clear means no tint; the two-argument overload passes it so the sprite keeps its
		// colour.
		if (ColorModifier != Color.clear){
			temp.GetComponent<SpriteRenderer>().color = ColorModifier;
		}
	}
	
	public void InstantiateStarburst(Vector3 Position, float Damage){
		InstantiateStarburst(Position, Damage, Color.clear);
	}
	
	public void InstantiateStarburstSmall(Vector3 Position){
		GameObject temp;
		temp = starburstSmallPool.GetObjectRandom();
		
		temp.transform.position = Position;
		temp.GetComponent<LifeParticle>().Reset();
	}
	
	public void InstantiateStarburstSpecial(Vector3 Position){
		GameObject temp;
		temp = starburstSpecialPool.GetObject();
		
		temp.transform.position = Position;
		temp.GetComponent<LifeParticle>().Reset();
	}
	
	
	
	/// <summary>
	/// These effects are new objects, not taken from a pool.
	/// </summary>
	public void InstantiateCollectEffect(Vector3 Position){
		Instantiate(collectEffect, Position, Quaternion.identity);
	}
	
	public void InstantiateStickChargeEffect(Vector3 Position){		
		Instantiate(stickChargeEffect, Position, Quaternion.Euler(0,0,-35));
	}
	
	public void InstantiatePuckStormEffect(Vector3 Position){		
		Instantiate(puckstormFlash, Position, Quaternion.Euler(0,0,-90));
	}
	
	public void InstantiateEnforcerEffect(Vector3 Position){
		Instantiate(enforcerEffect, Position, Quaternion.identity);
	}
	
	public void InstantiateFireSplash(Vector3 Position, float Scale){	
		GameObject temp = Instantiate(fireSplashBig);
		temp.transform.position = Position;
		temp.transform.localScale = new Vector3(Scale,Scale,Scale);
	}
	
	public void InstantiateFireSplashSmall(Vector3 Position, float Scale){	
		GameObject temp = Instantiate(fireSplashSmall);
		temp.transform.position = Position;
		temp.transform.localScale = new Vector3(Scale,Scale,Scale);
	}
	
	public void InstantiateCheckFlash(Vector3 Position, float Scale){		
		// The local shadows the field, so this.checkFlash is needed to reach the prefab.
		GameObject checkFlash = Instantiate(this.checkFlash);
		checkFlash.transform.position = Position;
		checkFlash.transform.localScale = new Vector3(Scale,Scale,Scale);
	}
	
	public void InstantiateStickAttackFlash(Vector3 Position, float Scale){
		GameObject temp = Instantiate(stickAttackFlash);
		temp.transform.position = Position;
		temp.transform.localScale = new Vector3(Scale,Scale,Scale);
	}
	
	public void InstantiateEnemyHead(Vector3 Position){
		GameObject temp = Instantiate(enemyHead);
		temp.transform.position = Position;
		
		Rigidbody2D myRigidBody = temp.GetComponent<Rigidbody2D>();
		myRigidBody.AddTorque(Random.Range(-20.0f, 20.0f)); 
		myRigidBody.AddForce(GameCore.RandomVector2(0f, 4f, 0f, 5f), ForceMode2D.Impulse);
	}
	
	public void InstantiateStick(Vector3 Position, bool PlayerMode){
		GameObject temp = Instantiate(stick);
		Transform myTransform = temp.transform;
		myTransform.position = Position;
		
		Rigidbody2D myRigidbody = temp.GetComponent<Rigidbody2D>();
		
		// Both branches apply the same force and torque; the non-player case only mirrors the
		// stick by negating its x scale. Random.Range with ints excludes the maximum, so torque is
		// -15..14.
		if (PlayerMode){
			myRigidbody.AddForce(new Vector2(Random.Range(0.5f,2f),Random.Range(1f,4f)),ForceMode2D.Impulse);
			myRigidbody.AddTorque(Random.Range(-15,15),ForceMode2D.Impulse);
		}else{
			myTransform.localScale = new Vector3(-myTransform.localScale.x,myTransform.localScale.y,myTransform.localScale.z);
			myRigidbody.AddForce(new Vector2(Random.Range(0.5f,2f),Random.Range(1f,4f)),ForceMode2D.Impulse);
			myRigidbody.AddTorque(Random.Range(-15,15),ForceMode2D.Impulse);
		}
		
	}
	
	public void CameraFlash(float Strength, float Seconds){
		StartCoroutine(CameraFlashSub(Strength, Seconds));
	}
	
	/// <summary>
	/// Strength and Seconds are raised by 20% and 10%. Each pass flashes the foreground and places
	/// a pooled flash at a random spot. The wait grows as t nears Seconds: with Strength 1 (1.2
	/// after scaling), early waits are about 0.014–0.07 s and late ones about 0.29–0.35 s.
	/// </summary>
	IEnumerator CameraFlashSub(float Strength, float Seconds){
		
		Strength *= 1.2f;
		Seconds *= 1.1f;
		
		float t = 0;	
		float lastTime = Time.time;
		
		while(t < Seconds){
			// Elapsed time comes from Time.time differences, so the first pass adds zero. Seconds
			// of zero or less skips the loop entirely.
			t += Time.time - lastTime;
			lastTime = Time.time;
			
			GameCore.core.FlashForeground(0f, 0.08f, Color.white, Random.Range(0.04f, 0.12f) * Strength, true);
			
			GameObject cameraFlash = flashPool.GetObject();
			LifeParticle LP = cameraFlash.GetComponent<LifeParticle>();
			
			LP.Reset();
			LP.myTransform.position = GameCore.RandomVector3(-9.5f,9.5f, 4f, 0f, 0f);
			yield return new WaitForSeconds((Random.Range(0.05f, 0.25f) + t/Seconds)/(Strength*3f));
		}
	}
	
	
	
	IEnumerator ShakeCameraSub(float totalTime, float intensity, int frames, bool rolloff){
		float xCord;
		float yCord;
		
		float rolloffValue = 1.0f;
		float key = 0;
		
		// The int overload gives 0..99999, which marks this shake as the current one.
		key = Random.Range(0,100000);
		cameraShakeKey = key;
		for (float x = 1; x <(float)frames + 1;x++){
				// With rolloff, the offset fades linearly; frames 4 gives factors 0.75, 0.5, 0.25
				// and 0, so the last frame is centred.
				if (rolloff == true) rolloffValue = ((frames - x)/frames);
				
				xCord = Random.Range(-intensity * rolloffValue, intensity * rolloffValue);
				yCord = Random.Range(-intensity * rolloffValue, intensity * rolloffValue);
				
				gameCamera.transform.position = originalCameraLocation + new Vector3(xCord,yCord,0);
				
				// frames 0 skips the loop and just resets the camera.
				yield return new WaitForSeconds(totalTime/frames);
				// Checked after each wait: if a newer shake took over, this one stops and leaves
				// the reset to it.
				if (cameraShakeKey != key) break;
		}
		if (cameraShakeKey == key)
			gameCamera.transform.position = originalCameraLocation;
	}
	
	public void ShakeCamera(float totalTime, float intensity, int frames, bool rolloff){
		// With shaking turned off in the profile, no coroutine starts and the camera never moves.
		if( GameCore.core.profile.settings.cameraShaking ) {
			StartCoroutine(ShakeCameraSub(totalTime, intensity, frames, rolloff));
		}
	}
}
