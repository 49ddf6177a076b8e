using UnityEngine;

/// <summary>
/// A pickup from GameController.items[]. Touching the player's collect circle hands it to
/// GameController.CollectItem once; left alone, it is removed after maxAliveTime.
/// </summary>
public class Item : MonoBehaviour 
{
	public string type = "";
	public float gold;
	public float life;
	public float score;
	public string message = "";			// "[]" is replaced by the gold amount.
	public float messageStrength = 2.5f;
	public float maxAliveTime = 10f;
	public bool collected;
	public Sprite collectSprite;			// Shown on the item button while the item is stored.
	public Transform myTransform;
	public Rigidbody2D rigidBody2D;

	private float aliveTime;

	void Awake()
	{
		myTransform = transform;
		rigidBody2D = GetComponent<Rigidbody2D>();
	}

	void Update()
	{
		aliveTime += Time.deltaTime;
		if (aliveTime > maxAliveTime)
			Destroy(gameObject);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (!collected && col == GameController.game.player.collectCollider)
		{
			collected = true;
			ProgressManager.AddItemsCollected(1f);
			GameController.game.CollectItem(this);
			// A used item is destroyed by UseItem; a stored one waits hidden, and its timer stops, until the item button uses it.
			gameObject.SetActive(false);
		}
	}
}
