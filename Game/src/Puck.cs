/*
 * Runs a reusable puck that Reset switches back on and Inactivate hides rather than destroys.
 * Reset clears every mode and caps each flight: Disable fires at 8 s and Inactivate at 8.25 s. The
 * Set*Mode and MakeCritical calls stack effects and multiply damageMultiplier for the current
 * flight. Disable and OnBecameInvisible cancel the pending invokes and schedule an earlier
 * Inactivate, so the last CancelInvoke decides when the puck hides.
 */
using UnityEngine;
using System;
using System.Linq;
using SuperPuckJamData;

public class Puck : MonoBehaviour {
	public Rigidbody2D rigidBody2D;
	public TrailRenderer trailRenderer;
	public GameObject particleHowitzer;
	public GameObject particleCharge;
	public GameObject particleCritical;
	public GameObject particleMegaCritical;
	public GameObject particleMissile;
	public SpriteRenderer spriteRenderer;
	public BoxCollider2D triggerCollider;
	public bool disabled = false;
	public bool ignoreArmor = false;
	public float damageMultiplier = 1.0f;
	public bool howitzerMode = false;
	public float chargeMode = 0;
	public bool criticalMode = false;
	public bool rainbowMode = false;
	public bool missileMode = false;
	public Transform myTransform;

	float localTime;
	public Gradient normalGradient;
	public Gradient rainbowGradient;
	
	void Update() {
		if (rainbowMode) {
			// Each colour channel is a sine wave shifted by 2 radians from the next, mapped into
			// 0..1. At 4 radians per second one colour cycle takes about 1.57 s.
			localTime += Time.deltaTime*4.0f;
			spriteRenderer.color = new Color(Mathf.Sin(localTime)*0.5f+0.5f,Mathf.Sin(localTime+2.0f)*0.5f+0.5f,Mathf.Sin(localTime+4.0f)*0.5f+0.5f, 1);
		}	
	}
	
	// Parameterless form for Invoke("Disable") and callers without an override.
	public void Disable() {
		Disable(false);
	}

	public void Disable(bool Override) {
		// Without Override, a howitzer puck ignores Disable and passes through what it hits.
		if (!howitzerMode || Override) {
			// The trigger collider is turned off, so the puck cannot hit anything else before it
			// returns to the pool; Reset turns it on again.
			triggerCollider.enabled = false;
			// Drops the 8 s Disable and Inactivate timers from Reset so that only the 6 s
			// Inactivate below is pending.
			CancelInvoke();
			rigidBody2D.velocity = new Vector2(rigidBody2D.velocity.x*0.33f,rigidBody2D.velocity.y*0.33f);
			trailRenderer.time = -1;
			trailRenderer.enabled = false;
			disabled = true;
			Invoke("Inactivate",6.0f);
			if (criticalMode) { particleCritical.SetActive(false); }
			// Stops new charge particles from being emitted; Reset restores the rate to 135.
			if (chargeMode > 0) { particleCharge.GetComponent<ParticleSystem>().emissionRate = 0; }
		}
	}

	void OnBecameInvisible() {
		// The 6 s Inactivate from Disable(true) gets replaced: a normal puck outside cameraBounds
		// hides after 0.25 s and a howitzer puck after 7 s. A normal puck still inside the bounds
		// keeps the 6 s timer.
		if (!disabled) { Disable(true); }
		if (!howitzerMode) {
			if (!GameController.game.cameraBounds.Contains(myTransform.position)) {
				CancelInvoke();
				Invoke("Inactivate",0.25f);
			}
		} else {
			CancelInvoke();
			Invoke("Inactivate", 7.0f);
		}
	}

	public void MakeCritical() {
		// The percentage is a 0..1 chance, so 0.1 makes one critical in ten a mega critical. The
		// multipliers stack, so a ×2 charge followed by a ×3 critical gives ×6.
		if (UnityEngine.Random.Range(0f, 1f) < GameController.game.masterMegaCriticalPercentage) {
			// Mega Crit
			damageMultiplier *= 5.0f;
			trailRenderer.startWidth += 0.12f;
			trailRenderer.time += 0.25f;
			particleMegaCritical.SetActive(true);
		} else {
			// Normla Crit
			damageMultiplier *= 3.0f;
			trailRenderer.startWidth += 0.1f;
			trailRenderer.time += 0.15f;
			particleCritical.SetActive(true);
		}
		criticalMode = true;
	}

	public void SetHowitzerMode() {
		howitzerMode = true;
		particleHowitzer.SetActive(true);
	}

	public void SetRainbowMode() {
		rainbowMode = true;
		trailRenderer.colorGradient = rainbowGradient;
	}

	public void SetMissileMode() {
		missileMode = true;
		particleMissile.SetActive(true);
	}
	
	public void SetChargeMode(float chargeModeScale) {
		chargeMode = chargeModeScale;
		ignoreArmor = true;
		// Exactly scale 2 adds 1 to the master multiplier, so a master value of 2 gives ×3.
		damageMultiplier *= GameController.game.masterChargedShotMultiplier + (chargeModeScale == 2 ? 1 : 0);
		particleCharge.SetActive(true);
		// Scale 1 gives particle size 1.0, and scale 2 gives 1.3.
		float scale = 1.0f + (chargeModeScale-1)*0.3f;
		particleCharge.transform.localScale = new Vector3(scale,scale,scale);
	}
	
	void Inactivate() {
		gameObject.SetActive(false);
	}
	
	public void Reset() {
		CancelInvoke();
		Invoke("Disable",8.0f);
		Invoke("Inactivate",8.25f);
		rigidBody2D.isKinematic = true;
		rigidBody2D.isKinematic = false;
		
		// The critical block and the charge block both set damageMultiplier back to 1, so nothing
		// carries over between flights.
		if (criticalMode) {
			criticalMode = false;
			damageMultiplier = 1.0f;
			particleCritical.SetActive(false);
			// A mega crit added 0.12 to the width and showed its own particle.
			trailRenderer.startWidth -= particleMegaCritical.activeSelf ? 0.12f : 0.1f;
			particleMegaCritical.SetActive(false);
		}
		
		if (howitzerMode) {
			howitzerMode = false;
			particleHowitzer.SetActive(false);
		}
		
		if (missileMode) {
			missileMode = false;
			particleMissile.SetActive(false);
		}
		
		if (chargeMode > 0) {
			chargeMode = 0;
			damageMultiplier = 1.0f;
			particleCharge.SetActive(false);
			particleCharge.GetComponent<ParticleSystem>().emissionRate = 135f;
		}
		
		if (rainbowMode) {
			rainbowMode = false;
			trailRenderer.colorGradient = normalGradient;
			spriteRenderer.color = Color.white;
		}

		// A fixed trail time undoes both the critical additions and the -1 set by Disable.
		trailRenderer.time = 0.15f;
		disabled = false;
		trailRenderer.enabled = true;
		triggerCollider.enabled = true;
		
		// The object is activated only after all its state has been restored.
		gameObject.SetActive(true);
	}
}
