using UnityEngine;

public class QuickDestroy : MonoBehaviour {

	public float timeToLive = 0.1f;
	// Use this for initialization
	void Start () {
		// Removes this object timeToLive seconds after its first Start.
		Destroy(gameObject, timeToLive);
	}
}
