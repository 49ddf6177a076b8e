using UnityEngine;
using System.Collections;

/// <summary>
/// Real (unscaled) frame time and waits, for what must keep moving while Time.timeScale is 0.
/// </summary>
public class TimeScaleIndependentUpdate : MonoBehaviour
{
	public float deltaTime;
	private float lastTime;

	void Awake()
	{
		lastTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		deltaTime = Time.realtimeSinceStartup - lastTime;
		lastTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Waits the given real seconds; use with yield return StartCoroutine(...).
	/// </summary>
	public IEnumerator TimeScaleIndependentWaitForSeconds(float seconds)
	{
		float endTime = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < endTime)
		{
			yield return null;
		}
	}
}
