using UnityEngine;
using System.Collections;

/// <summary>
/// Pooled effect particle (sparks, twinkles, camera-flash blobs, starbursts). Reset shows it at
/// originalScale, then it scales towards endScale and fades out over life seconds and goes back
/// to its pool by deactivating.
/// </summary>
public class LifeParticle : MonoBehaviour 
{
	public Transform myTransform;
	public Vector3 originalScale;
	public float life = 0.5f;
	public float endScale = 1f;

	private SpriteRenderer spriteRenderer;
	private Color originalColor;

	void Awake () 
	{
		myTransform = transform;
		originalScale = myTransform.localScale;
		spriteRenderer = GetComponent<SpriteRenderer>();
		originalColor = spriteRenderer.color;
	}

	public void Reset ()
	{
		gameObject.SetActive(true);
		myTransform.localScale = originalScale;
		spriteRenderer.color = originalColor;
		StartCoroutine(Fade());
	}

	private IEnumerator Fade ()
	{
		// Callers tint or set the alpha right after Reset, so the starting colour is read one
		// frame later.
		yield return 0;
		Color startColor = spriteRenderer.color;
		for (float t = 0f; t < life; t += Time.deltaTime)
		{
			float pct = t / life;
			myTransform.localScale = originalScale * Mathf.Lerp(1f, endScale, pct);
			spriteRenderer.color = new Color(startColor.r, startColor.g, startColor.b, Mathf.Lerp(startColor.a, 0f, pct));
			yield return 0;
		}
		gameObject.SetActive(false);
	}
}
