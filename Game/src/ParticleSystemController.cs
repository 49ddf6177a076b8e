/*
 * Restarts a particle system together with its children. When Time.timeScale is 0 at the start, it
 * steps the system by hand for a set number of frames, using real elapsed time.
 */
using UnityEngine;
using System.Collections;

public class ParticleSystemController : MonoBehaviour {

	double lastInterval;
	private ParticleSystem pSystem;
	private float deltaTime;

	public void Awake() {
		pSystem = this.gameObject.GetComponent<ParticleSystem> ();
	}

	public void Play (int frames) {
		StartCoroutine (PlaySub (frames));
	}

	private IEnumerator PlaySub(int frames) {

		pSystem.Stop ();
		pSystem.Play (true);
		if (Time.timeScale == 0.0f) {
			for (int x = 0; x < frames; x++) {
				lastInterval = Time.realtimeSinceStartup;
				yield return 0;
				deltaTime = (float)(Time.realtimeSinceStartup - lastInterval);
				// Once time resumes, normal updates take over.
				if (Time.timeScale == 0.0f) {
					pSystem.Simulate (deltaTime, true, false);
				}
			}
		}
	}
}
