/*
 * Animates a short-lived sprite that is launched with an impulse, swells and fades as it flies,
 * and on touching a collider tagged "Gro" drops its physics, spreads out flat and slides along x
 * while it keeps swelling and fading. Reset re-arms the object, which may be inactive, with a
 * random tint, size and facing, and schedules Inactivate five seconds later. The disabled flag set
 * in OnTriggerEnter2D picks which Update branch runs until the next Reset.
 */
using UnityEngine;

public class Beer : MonoBehaviour {
	private SpriteRenderer renderer;
	private Rigidbody2D rigidBody2D;
	private float scale;
	private Collider2D colliderMain;
	private bool disabled;
	private bool reversed;
	private Transform myTransform;
	private Color originalColor;
	// Use this for initialization
	void Awake () {
		this.renderer = this.GetComponent<SpriteRenderer>();
		this.myTransform = this.transform;
		this.rigidBody2D = this.GetComponent<Rigidbody2D>();
		this.colliderMain = this.GetComponent<Collider2D>();
		this.originalColor = this.renderer.color;
	}
	
	// Update is called once per frame
	void Update () {
		if (this.disabled) {
			// The chance per frame scales with deltaTime, so a growth step happens about ten times
			// a second at any frame rate; each step widens x twice as much as y and lowers alpha
			// by 0.0225.
			if (Random.Range(0f, 1f) < 10f * Time.deltaTime) {
				this.myTransform.localScale = new Vector3(this.myTransform.localScale.x + 0.08f,
				                                          this.myTransform.localScale.y + 0.04f,
				                                          this.myTransform.localScale.z);
				this.renderer.color = new Color (this.renderer.color.r,
				                                 this.renderer.color.g,
				                                 this.renderer.color.b,
				                                 this.renderer.color.a - 0.0225f);
			}
			// Translate works in local space, and a 180° z rotation turns local +x into world -x,
			// so flipping the sign for reversed makes both facings slide the same way in the
			// world.
			if (this.reversed) {
				this.myTransform.Translate(10f * GameController.game.speed * Time.deltaTime, 0f, 0f);
			} else {
				this.myTransform.Translate(-10f * GameController.game.speed * Time.deltaTime, 0f, 0f);
			}
		} else {
			if (Random.Range(0f, 1f) < 7f * Time.deltaTime) {
				this.myTransform.localScale = new Vector3(this.myTransform.localScale.x + 0.05f,
			                                          this.myTransform.localScale.y + 0.025f,
			                                          this.myTransform.localScale.z);
				this.renderer.color = new Color (this.renderer.color.r,
				                                 this.renderer.color.g,
				                                 this.renderer.color.b,
				                                 this.renderer.color.a - 0.04f);
			}
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Gro") {
			this.disabled = true;
			this.colliderMain.enabled = false;
			this.rigidBody2D.isKinematic = true;
			this.rigidBody2D.velocity = Vector2.zero;
			// Both new axes are taken from the current x scale: x 0.4 with modifier 1.1 gives 0.77
			// by 0.528.
			float modifier = Random.Range(1.00f, 1.25f);
			this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * 1.75f * modifier,
			                                          this.myTransform.localScale.x * 1.20f * modifier,
			                                          this.myTransform.localScale.z);
		}
	}

	public void Reset (Vector3 Position, Vector2 Force, float Scale) {
		this.rigidBody2D.isKinematic = false;
		this.colliderMain.enabled = true;
		this.disabled = false;
		gameObject.SetActive(true);
		this.renderer.color = new Color (this.originalColor.r,
		                                 this.originalColor.g,
		                                 this.originalColor.b,
		                                 this.originalColor.a + (Random.Range (-0.225f, 0.125f)));
		// Example: Scale 2 and a roll of 0.5 give an x of 1.0, and y is then 1.25 to 2.25 times
		// that.
		this.scale = Random.Range(0.20f, 0.70f) * Scale;
		this.myTransform.localScale = new Vector3 (this.scale, this.scale * Random.Range(1.25f, 2.25f), 1f);
		this.myTransform.position = Position;
		this.rigidBody2D.AddForce(Force, ForceMode2D.Impulse);
		// Random.Range with ints excludes the upper bound, so this picks 0 or 1, meaning 0° or
		// 180°.
		this.myTransform.localRotation = Quaternion.Euler(0f, 0f, Random.Range(0, 2) * 180f);
		// The z part of a quaternion for a z-only rotation is the sine of half the angle, which is
		// 1 for 180° and 0 for 0°, so this records which facing was picked.
		if (this.myTransform.localRotation.z == 1f) {
			this.reversed = true;
		} else {
			this.reversed = false;
		}
		Invoke ("Inactivate", 5f);
		this.rigidBody2D.isKinematic = false;
	}

	public void Inactivate () {
		gameObject.SetActive(false);
	}
}
