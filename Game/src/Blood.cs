/*
 * A pooled blood droplet. Reset places, sizes and weighs it, pushes it with an impulse and arms a
 * 5 s Inactivate timer. While it falls, Update may splat it on a wall band; a trigger against a
 * "Gro"-tagged collider marks it grounded, and Update then splats it within a few frames. Splat
 * freezes the body, stretches the sprite and may call Smear, which lays out child sprites one
 * frame at a time as a fading streak. After a splat, Update scrolls the droplet left with
 * GameController.game.speed.
 */
using UnityEngine;
using System.Collections;

public class Blood : MonoBehaviour {
	Rigidbody2D rigidBody2D;
	Collider2D colliderMain;
	float scale;
	Color originalColor;
	Color lightColor;
	bool disabled;
	Transform myTransform;
	TrailRenderer trailRenderer;
	SpriteRenderer[] streakSub;
	bool streaked;
	bool onGround;
	bool onWall;
	float moveScale;

	void Awake () {
		myTransform = transform;
		rigidBody2D = GetComponent<Rigidbody2D>();
		originalColor = GetComponent<SpriteRenderer>().color;
		lightColor = new Color(originalColor.r,originalColor.g,originalColor.b,0f);
		colliderMain = GetComponent<Collider2D>();
		trailRenderer = GetComponent<TrailRenderer>();
		streakSub = transform.GetChild(0).gameObject.GetComponentsInChildren<SpriteRenderer>(true);
	}
	
	void Update () {
		if (disabled) {
			// The chance per frame is 13.5 × deltaTime, about 0.22 at 60 fps. Each hit widens a
			// ground splat by 0.025 and heightens it by 0.0125, so ground splats spread while they
			// scroll. Wall splats keep their size.
			if (!onWall && Random.Range(0f,1f) < 13.5f*Time.deltaTime) {
				Vector3 localScale = myTransform.localScale;
				localScale.x = myTransform.localScale.x + .025f;
				localScale.y = myTransform.localScale.y + .0125f;
				myTransform.localScale = localScale;
			}
			// moveScale stays at 10 from Reset for ground splats and is set to 2.5 for wall
			// splats, so wall splats drift at a quarter of the speed.
			myTransform.Translate(-moveScale*GameController.game.speed*Time.deltaTime,0f,0f);
		} else if (onGround) {
			// A 35% chance each frame, so a grounded drop splats after about three frames on
			// average. Splat sets disabled, which ends this branch.
			if (Random.Range(0f,1f) < .35f) {
				Splat (false);
			}
		} else if (rigidBody2D.velocity.y < 0f ) {
			Vector3 pos = myTransform.position;
			if (pos.y < 2.75f) {
				if (myTransform.position.y > -2f && Random.Range(0f,1f) < .0175f) {
					Splat (true);
				}
			}
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if (!disabled && col.tag == "Gro") {
			onGround = true;
			onWall = false;
		} else if (disabled & !streaked) {
			Smear (GameCore.RandomVector2 (.9f,1f,-.035f,.035f));
		}
	}

	/// <summary>
	/// For a wall splat, the Inactivate timer is replaced with one of 15 s. Both new axes come from
	/// the old x. Example with x 0.5, randomScale 1 and stretch 1: a wall splat becomes 0.7 × 1.4
	/// and a ground splat 1.625 × 0.8125.
	/// </summary>
	public void Splat (bool isOnWall) {
		disabled = true;
		onGround = !isOnWall;
		onWall = isOnWall;
		rigidBody2D.bodyType = RigidbodyType2D.Static;
		trailRenderer.enabled = false;
		float randomScale = Random.Range(.5f,1.1f);
		if (isOnWall) {
			CancelInvoke("Inactivate");
			Invoke("Inactivate",15f);
			moveScale = 2.5f;
			float randomStretch = Random.Range(1f,1.35f);
			Vector3 localScale = myTransform.localScale;
			localScale.x = myTransform.localScale.x*1.4f*randomScale*randomStretch;
			localScale.y = myTransform.localScale.x*2.8f*randomScale;
			myTransform.localScale = localScale;
			Smear (GameCore.RandomVector2 (-.075f,.075f,-.9f,-1f));
		} else {
			float randomStretch = Random.Range(.85f,1.15f);
			Vector3 localScale = myTransform.localScale;
			localScale.x = myTransform.localScale.x*3.25f*randomScale;
			localScale.y = myTransform.localScale.x*1.625f*randomScale*randomStretch;
			myTransform.localScale = localScale;
			if (Random.Range(0f,1f) < .3f) {
				Smear (GameCore.RandomVector2 (-1f,1f,-1f,1f));
			}
		}
		// In the ground example above, 1.625 is over 1.15, so a splash is spawned. It is parented
		// to the droplet, so it scrolls and deactivates with it.
		if (myTransform.localScale.x > 1.15f || myTransform.localScale.y > 1.15f) {
			GameObject splash = Instantiate(GameController.game.bloodSplash, myTransform.position, Quaternion.identity);
			splash.transform.parent = this.gameObject.transform;
		}
	}

	public void Smear (Vector2 direction) {
		colliderMain.enabled = false;
		streaked = true;
		StartCoroutine(StreakSub(direction));
	}

	/// <summary>
	/// It needs at least two child sprites, since p divides by Length-1. With 4 children, p is 4/3,
	/// 1, 2/3 and 1/3, q is 0.2, 0.4, 0.6 and 0.8, and the fade toward clear is 0, 0.25, 0.5 and
	/// 0.75. The jitter runs across the direction and grows along the streak. Odd indices, and
	/// every index on a wall, wait two frames.
	/// </summary>
	IEnumerator StreakSub (Vector2 direction) {
		float streakScale = Random.Range(.675f,1f);
		Vector2 scaleDirection = new Vector2((Mathf.Abs(direction.x)+1f)*.5f*streakScale,(Mathf.Abs(direction.y)+1f)*.5f*streakScale);
		direction = new Vector2(direction.x*.5f,direction.y*.5f);
		for (int i = 0; i < streakSub.Length; i++) {
			streakSub[i].gameObject.SetActive(true);
			float p = (float)(streakSub.Length-i)/(float)(streakSub.Length-1);
			float q = (float)(i+1)/(float)streakSub.Length*.8f;
			streakSub[i].color = Color.Lerp(originalColor,lightColor,(float)i/(float)streakSub.Length);
			streakSub[i].transform.localScale = new Vector3(p*scaleDirection.x,p*scaleDirection.y,1f);
			streakSub[i].transform.localPosition = new Vector3(streakScale*q*direction.x + Random.Range(-(streakScale*.06f), (streakScale*.06f))*((float)(i+1)/(float)(streakSub.Length-i))*Mathf.Abs(direction.y*2f),streakScale*q*direction.y + Random.Range(-(streakScale*.06f), (streakScale*.06f))*((float)(i+1)/(float)(streakSub.Length-i))*Mathf.Abs(direction.x*2f),0f);
			yield return 0;
			if (i % 2 != 0 || onWall) {
				yield return 0;
			}
		}
	}

	/// <summary>
	/// Example with scale 0.5: mass is 1.3³ / (28.5 / 1.15) + 0.0075 ≈ 0.096, trail width ≈ 0.177
	/// and trail time ≈ 0.091 s. Two thirds of drops draw from the larger range.
	/// </summary>
	public void Reset (Vector3 Position) {
		rigidBody2D.bodyType = RigidbodyType2D.Dynamic;
		gameObject.SetActive(true);
		trailRenderer.enabled = true;
		disabled = false;
		colliderMain.enabled = true;
		moveScale = 10f;
		myTransform.position = Position;
		if (Random.Range(0f,1f) < .67f) {
			scale = Random.Range(.2f,.725f);
		} else {
			scale = Random.Range(.2f,.5125f);
		}
		myTransform.localScale = new Vector3(scale,scale,scale);
		trailRenderer.startWidth = scale/2.825f;
		trailRenderer.time = scale/5.5f;
		rigidBody2D.mass = (.8f+scale)*(.8f+scale)*(.8f+scale)/(28.5f/(.65f+scale)) + .0075f;
		rigidBody2D.AddForce(new Vector2(Random.Range(-.3f,.3f),Random.Range(-.25f,.8f)),ForceMode2D.Impulse);
		streaked = false;
		onGround = false;
		onWall = false;
		CancelInvoke("Inactivate");
		Invoke("Inactivate",5f);
		for (int i = 0; i < streakSub.Length; i++) {
			streakSub[i].gameObject.SetActive(false);
		}
	}

	public void Inactivate() {
		gameObject.SetActive(false);
	}
}
