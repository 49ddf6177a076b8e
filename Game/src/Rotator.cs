using UnityEngine;

public class Rotator : MonoBehaviour {
	public Transform myTransform;
	public float rotationSpeed;
	public float rotationOffset;

	private float currentRotation = 0.0f;

	// Use this for initialization
	void Start () {
		currentRotation = rotationOffset;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// rotationSpeed is in degrees per second about Z. FixedUpdate does not run while timeScale
		// is zero.
		currentRotation = currentRotation + (rotationSpeed * Time.fixedDeltaTime);
		myTransform.localRotation = Quaternion.Euler(0, 0, currentRotation);
	}
}
