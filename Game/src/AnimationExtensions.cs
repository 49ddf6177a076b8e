using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Animation extensions.
/// </summary>
public static class AnimationExtensions
{
	/// <summary>
	/// Play the specified animation to keep playing the next frame even when the Time.timeScale = 0
	/// </summary>
	/// <param name="clipName">Name of the animation clip</param>
	public static IEnumerator Play(this Animation animation, string clipName, bool useTimeScale, Action onComplete)
    {
		if (!useTimeScale) {
			AnimationState _currState = animation[clipName];
			bool isPlaying = true;
			float _startTime = 0;
			float _progressTime = 0;
			float _timeAtLastFrame = 0;
			float _timeAtCurrentFrame = 0;
			float deltaTime = 0;
			
			animation.Play(clipName);
			_timeAtLastFrame = Time.realtimeSinceStartup;
			
			while (isPlaying) {
				_timeAtCurrentFrame = Time.realtimeSinceStartup;
				deltaTime = _timeAtCurrentFrame - _timeAtLastFrame;
				_timeAtLastFrame = _timeAtCurrentFrame;
				
				_progressTime += deltaTime;
				_currState.normalizedTime = _progressTime / _currState.length;
				animation.Sample();

				if (_progressTime >= _currState.length) {
					if (_currState.wrapMode != WrapMode.Loop) {
						isPlaying = false;
					} else {
						_progressTime = 0.0f;
					}
				}
				
				yield return new WaitForEndOfFrame();
			}
			yield return null;
			if (onComplete != null) {
				onComplete();
			}
		} else {
			animation.Play(clipName);
			// On game time the clip ends after its length.
			yield return new WaitForSeconds(animation[clipName].length);
			if (onComplete != null) {
				onComplete();
			}
		}
    }
}
