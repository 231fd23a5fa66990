// Stand-in for the Unity engine (not rebuilt): only what src/ and Game.cs call.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Mathf = System.Math;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Time
{
	public static float time, deltaTime, smoothDeltaTime;
}

// Keys held this frame: l or r for the Horizontal axis, j for Jump.
public static class Input
{
	public static string keys = "";
	public static float GetAxisRaw (string axis) => keys.Contains('l') ? -1f : keys.Contains('r') ? 1f : 0f;
	/// <summary>
	/// True on every frame j is held, unlike Unity, which gives true only on the press frame; the
	/// button name is ignored.
	/// </summary>
	public static bool GetButtonDown (string button) => keys.Contains('j');
}

public static class Vector3Extensions
{
	extension (Vector3)
	{
		// Unlike Unity's damped spring, which updates velocity, this stub lerps by deltaTime over
		// smoothTime and leaves velocity unchanged.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) =>
			Vector3.Lerp(current, target, Mathf.Min(Time.deltaTime / smoothTime, 1f));
	}
}

public class GameObject
{
	internal List<Component> components = new();
	public GameObject () => AddComponent<Transform>();

	public T AddComponent<T> () where T : Component, new() {
		T component = new() { gameObject = this };
		components.Add(component);
		return component;
	}
}

public class Component
{
	public GameObject gameObject;
	public T GetComponent<T> () where T : Component => (T)gameObject.components.Find(c => c is T);

	// Calls the named method, private ones too, as the engine does.
	public void SendMessage (string name, params object[] values) =>
		GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, values);
}

public class MonoBehaviour : Component
{
	static List<MonoBehaviour> all = new();
	static List<(float at, MonoBehaviour target, string name)> invokes = new();
	static float fixedTime;
	public MonoBehaviour () => all.Add(this);
	public void Invoke (string name, float seconds) => invokes.Add((Time.time + seconds, this, name));

	public static void PlayFrame (float seconds) {
		if (Time.time == 0f)
		{
			Send("Awake");
			Send("Start");
		}
		Time.time += Time.deltaTime = Time.smoothDeltaTime = seconds;
		for (; fixedTime + 0.02f <= Time.time; fixedTime += 0.02f)
			Send("FixedUpdate");
		Send("Update");
		foreach (var i in invokes.ToArray())
			if (i.at <= Time.time && invokes.Remove(i))
				i.target.SendMessage(i.name);
		Send("LateUpdate");
	}

	static void Send (string message) => all.ForEach(behaviour => behaviour.SendMessage(message));
}

public class Transform : Component
{
	public Vector3 position, localScale = Vector3.One;
	public void Translate (Vector3 translation) => position += translation;
}

public class Rigidbody2D : Component
{
	public float gravityScale = 1f;
	public Vector2 force; // sum of forces got: no physics runs
	public void AddForce (Vector2 added) => force += added;
}

public class Collider2D : Component { }
