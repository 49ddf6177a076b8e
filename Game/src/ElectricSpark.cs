/*
 * A pooled spark. Reset restores its colour and scale, gives it a small random impulse and sets a
 * life of 30 to 49 units. Update spends 60 units per second, about 0.5 to 0.8 s, and fades the
 * spark and its trail over the last 10 units before deactivating it. A 5 s Inactivate timer backs
 * this up.
 */
using UnityEngine;

public class ElectricSpark : MonoBehaviour {
	SpriteRenderer renderer;
	Rigidbody2D rigidBody2D;
	float scale;
	Vector3 originalScale;
	Color originalColor;
	Color[] originalTrailColors;
	const float dyingLife = 10f;
	const float originalLife = 30f;
	bool disabled;
	Transform myTransform;
	TrailRenderer trailRenderer;
	float life;
	
	void Awake () {
		myTransform = transform;
		renderer = GetComponent<SpriteRenderer>();
		rigidBody2D = GetComponent<Rigidbody2D>();
		originalScale = myTransform.localScale;
		originalColor = renderer.color;
		trailRenderer = GetComponent<TrailRenderer>();
		life = originalLife + Random.Range(0,30);
	}
	
	void Update () {
		if (life < dyingLife) {
			// At life 5, alpha is Lerp(1, 0, 0.5) = 0.5. The trail material copies the sprite
			// colour every frame.
			renderer.color = new Color(renderer.color.r,renderer.color.g,renderer.color.b,Mathf.Lerp(1f,0f,(dyingLife-life)/dyingLife));
			trailRenderer.material.color = renderer.color;
		}
		life -= Time.deltaTime*60f;
		if (life <= 0f) {
			Inactivate();
		}
	}
	
	void FixedUpdate () {
		if (disabled ) {
			myTransform.Translate(-10f*GameController.game.speed*Time.deltaTime,0f,0f);
		}
	}
	
	public void Reset (Vector3 Position) {
		rigidBody2D.isKinematic = false;
		gameObject.SetActive(true);
		trailRenderer.enabled = true;
		disabled = false;
		renderer.color = originalColor;
		myTransform.localScale = originalScale;
		myTransform.position = Position;
		rigidBody2D.AddForce(new Vector2(Random.Range(-.3f,.3f),Random.Range(-.2f,.2f)),ForceMode2D.Impulse);
		trailRenderer.material.color = Color.white;
		life = originalLife + Random.Range(0,20);
		// A timer left from an earlier use is cancelled, so it cannot deactivate a reused spark
		// early.
		CancelInvoke();
		Invoke("Inactivate",5f);
	}
	
	public void Inactivate() {
		gameObject.SetActive(false);
	}
}
