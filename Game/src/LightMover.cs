/*
 * Animates a sprite in fixed steps. Blimps sway in rotation, and pets drift, sway, hop and throw
 * sparks. Everything except pets and bosses scrolls left with the game speed, and optional depth
 * sorting ties render order to height.
 */
using UnityEngine;

public class LightMover : MonoBehaviour {

	public Transform myTransform;
	public SpriteRenderer myRenderer;
	public float movementScale;
	public bool blimp = false;
	public bool boss = false;
	public bool pet = false;
	public int sortOrderBase;
	public int sortOrderMultiplier = 0;
	public bool sparking = false;
	public bool jumping = false;
	private Vector3 sparkOffset = new Vector3(0.05f ,-0.6f, 0.0f);

	private float jumpHeight = 0.0f;

	private float localTime = 0.0f;
	private float swayTime = 0.0f;
	private float rotationOffset = 0.0f;
	
	// Use this for initialization
	void Start () {
		// Blimps and pets get a random speed tweak, and non-boss ones also get a random tilt of up
		// to 3 degrees, so copies don't move in step.
		if ((blimp || pet)) {
			movementScale = (movementScale + Random.Range(-0.1f,0.4f));
			if (!boss) {
				rotationOffset = Random.Range (-3f, 3f);			
			}
			localTime = 0;
		}
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		localTime = localTime + Time.fixedDeltaTime;
		// Non-boss sway reads the shared fixed clock shifted by the tilt offset, while bosses use
		// the time since they started.
		if (!boss) {
			swayTime = Time.fixedTime + rotationOffset;
		}
		else {
			swayTime = localTime;
		}
		if (blimp) {
			myTransform.localRotation = Quaternion.Euler(0, 0, rotationOffset-Mathf.Sin (swayTime*(movementScale+0.25f))*movementScale*3);
		}
		else if (pet) {
			myTransform.Translate((Mathf.Sin(swayTime/1.5f)*Time.fixedDeltaTime*0.6f), Mathf.Sin (swayTime)*Time.fixedDeltaTime*0.4f, 0);
			myTransform.localRotation = Quaternion.Euler(0, 0, rotationOffset-Mathf.Sin (swayTime*(movementScale+0.25f))*movementScale*3);

			if (sparking) {
				SpecialEffectController.specialEffects.InstantiateSpark(myTransform.position+sparkOffset, myRenderer.sortingOrder+1);
			}

			if (jumping) {
				// Each hop step removes last step's height, advances the phase by 0.05 and wraps
				// it near pi, then adds the new height |sin(phase)|/1.8. That peaks at about 0.56
				// units, and one hop takes 63 steps.
				myTransform.position = myTransform.position + new Vector3(0, -(Mathf.Abs(Mathf.Sin(jumpHeight)))/1.8f, 0);
				jumpHeight = jumpHeight + 0.05f;
				if (jumpHeight >= 3.14f) {
					jumpHeight = 0.0f;
				}
				myTransform.position = myTransform.position + new Vector3(0, (Mathf.Abs(Mathf.Sin(jumpHeight)))/1.8f, 0);
				myTransform.localRotation = Quaternion.Euler(0, 0, myTransform.localEulerAngles.z + (5.0f + -Mathf.Abs(Mathf.Sin(jumpHeight-0.25f)*15.0f)));
				if (jumpHeight < 0.3f || jumpHeight > 2.85f) {
					SpecialEffectController.specialEffects.InstantiateSpark(myTransform.position+sparkOffset, myRenderer.sortingOrder+1);
				}

			}
		}
		if (sortOrderMultiplier != 0) {
			// Lower sprites draw on top: base 100, multiplier 10 and y 2.3 give sorting order 77.
			myRenderer.sortingOrder = sortOrderBase - Mathf.RoundToInt(myTransform.position.y*sortOrderMultiplier);
		} 
		if (!pet && !boss) {
			myTransform.Translate(-movementScale * GameController.game.speed * Time.deltaTime,0,0);
		}
	}
}
