// Stand-in for the Unity engine: only what the scripts and the host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Only a null check; in Unity a destroyed object also gives false.
	/// </summary>
	public static implicit operator bool(Object o) => o is not null;

	internal static void Call(object o, string name, params object[] args)
	{
		for (var t = o.GetType(); t != null; t = t.BaseType)
		{
			if (t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) is { } m)
			{
				m.Invoke(o, args);
				return;
			}
		}
	}
}

public class GameObject : Object
{
	internal static readonly List<GameObject> all = new();
	internal readonly List<Component> components = new();
	public readonly Transform transform = new();
	public bool activeSelf = true;

	public GameObject() => all.Add(this);
	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		Call(c, "Awake");
		return c;
	}

	public void SendMessage(string name, object arg) => components.ToList().ForEach(c => Call(c, name, arg));
}

public class Component : Object
{
	internal bool started;
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }

public class Transform : Object
{
	/// <summary>
	/// up is a plain field that rotation never changes; in Unity it follows the rotation.
	/// </summary>
	public Vector3 position, up = new(0f, 1f, 0f);
	public Quaternion rotation;
}

public class Rigidbody : Component
{
	public Vector3 position => transform.position;
	/// <summary>
	/// Moves at once; Unity applies MovePosition at the next physics step.
	/// </summary>
	public void MovePosition(Vector3 p) => transform.position = p;
	public void MoveRotation(Quaternion q) => transform.rotation = q;
}

public class Light : Component
{
	public Color color;
	public float intensity = 1f;
}

public class ParticleSystem : Component
{
	public bool isPlaying;
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}

public struct Color
{
	public float r, g, b;
	public static Color red => new() { r = 1f };
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 right => new(1, 0, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a) => a * -1f;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public struct Quaternion
{
	public Vector3 eulerAngles;
	public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
}

public static class Mathf
{
	public const float PI = 3.14159265f, Deg2Rad = PI / 180f;
	public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
	public static float Sin(float f) => (float)System.Math.Sin(f);
	public static float Cos(float f) => (float)System.Math.Cos(f);
}

public static class Random
{
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public class SerializeField : System.Attribute { }

public static class Time
{
	public static float time, deltaTime;

	// One frame: Start before a component's first Update, then Update.
	public static void Step(float seconds)
	{
		time += seconds;
		deltaTime = seconds;
		foreach (var c in GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).ToList())
		{
			if (!c.started)
			{
				c.started = true;
				Object.Call(c, "Start");
			}
			Object.Call(c, "Update");
		}
	}
}

public static class Input
{
	public static readonly Dictionary<string, float> axes = new();
	/// <summary>
	/// An unset axis gives 0 here; Unity throws for an axis missing from its input settings.
	/// </summary>
	public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}
