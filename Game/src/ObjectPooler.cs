using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Object pooler.
/// 
/// Note: This only calls Start() once on object initialization, so any starting
/// code or references to other objects CAN NOT be set in Start(). Instead it has to be done in
/// the object's Awake() or in some other function, such as when the object is enabled.
/// </summary>

public class ObjectPooler : MonoBehaviour 
{
	public int initialSize = 20;
	public bool canGrow = true;
	public bool initOnAwake = true;
	public GameObject[] pooledObjects;
	public float[] objectProbability;

	public int size;
	public List<GameObject> objects;
	private int randomInt;
	private float randomFloat;

	private void Awake() 
	{
		if (initOnAwake) 
		{
			Initialize();
		}
	}

	public void Initialize() 
	{
		objects = new List<GameObject>();
		for (int i = 0; i < initialSize; i++) 
		{
			objects.Add(GenerateNew());
		}
		size = initialSize;
		DisableAll();
	}

	#region Public Functions
	/// <summary>
	/// Gets the first inactive GameObject from the pool. If all are active and it can grow, a new 
	/// object is returned.
	/// </summary>
	/// <returns>The object.</returns>
	public GameObject GetObject() 
	{
		// Find an inactive instance.
		foreach (GameObject o in objects)
		{
			if (!o.activeInHierarchy) 
			{
				return o;
			}
		}

		// Create another instance if we can.
		if (canGrow) 
		{
			size++;
			GameObject o = GenerateNew();
			objects.Add(o);
			return o;
		}

		// Otherwise, return nothing.
		return null;
	}
	public GameObject GetObjectRandom() 
	{
		// Find an inactive instance.
		for (int i = 0; i < 15; i++) {
			randomInt = Random.Range (0, size);
			if (!objects[randomInt].activeInHierarchy) {
				return objects[randomInt];
			}
		}
		return GetObject();
	}
	
	public void DisableAll() 
	{
		foreach (GameObject o in objects)
		{
			o.SetActive(false);
		}
	}
	#endregion
	
	#region Private Functions
	/// <summary>
	/// Instantiates a new GameObject for the pool, picking the prefab by its probability.
	/// </summary>
	private GameObject GenerateNew() 
	{
		if (pooledObjects.Length == 1) {
			return Instantiate(pooledObjects[0]);
		}
		else {
			randomFloat = Random.Range(0.0f, 1.0f);
			for (int i = 0; i < pooledObjects.Length; i++) {
				// The last prefab also takes a roll of exactly 1.
				if (randomFloat < objectProbability[i] || i == pooledObjects.Length - 1) {
					return Instantiate(pooledObjects[i]);
				}
				else {
					randomFloat = randomFloat - objectProbability[i];
				}
			}
		}
		return null;
	}
	#endregion
}
