/*
 * Tracks the objects currently inside this object's 2D trigger, so other scripts can ask whether
 * anything overlaps.
 */
using UnityEngine;
using System.Collections.Generic;

public class Trigger : MonoBehaviour
{
	List<GameObject> collisions = new List<GameObject>();

	void OnTriggerEnter2D (Collider2D other)
	{
		collisions.Add(other.gameObject);
	}
	
	void OnTriggerExit2D (Collider2D other)
	{
		// Removes only one entry per exit, so duplicate entries stay counted.
		collisions.Remove(other.gameObject);
	}

	public bool IsTriggered()
	{
		return collisions.Count > 0;
	}

	public GameObject[] GetCollisions()
	{
		return collisions.ToArray();
	}
}
