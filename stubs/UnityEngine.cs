// Stand-in for the Unity engine: the members that the scripts call, and Engine.Step, its frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public static implicit operator bool (Object o) => o is not null;
	public static void DontDestroyOnLoad (GameObject target) => target.kept = true;

	/// <summary>
	/// Unlike Unity, this copies no components, only the name with (Clone) appended and the
	/// position; rotation is ignored.
	/// </summary>
	public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform;
	internal bool kept;
	internal List<Component> components = new();

	public GameObject (string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public GameObject gameObject => this;
	public void SetActive (bool value) => activeSelf = value;
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T> () where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public void SendMessage (string method, params object[] value) => components.ForEach(c => c.Call(method, value));

	public static GameObject Find (string name) => Engine.scene.Find(g => g.activeSelf && g.name == name);
	public static GameObject FindGameObjectWithTag (string tag) => Engine.scene.Find(g => g.activeSelf && g.tag == tag);
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
	public Collider collider => gameObject.GetComponent<Collider>();

	internal object Call (string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Collider : Component {}

public class AudioSource : Component { public void Play () {} }

public class Transform : Component
{
	public Vector3 position, facing;
	List<Transform> children = new();
	public int childCount => children.Count;
	public Transform GetChild (int index) => children[index];
	/// <summary>
	/// Only appends to the new parent's list; Unity also removes the child from its old parent.
	/// </summary>
	public void SetParent (Transform parent) => parent.children.Add(this);

	/// <summary>
	/// Stores the point itself, where Unity turns the rotation toward it.
	/// </summary>
	public void LookAt (Vector3 point) => facing = point;
}

public class MonoBehaviour : Component
{
	internal bool started;
	List<(IEnumerator routine, float at, int frame)> waiting = new();

	public static void print (object message) => Debug.Log(message);

	public void Invoke (string method, float time)
	{
		StartCoroutine(Later());
		IEnumerator Later () { yield return new WaitForSeconds(time); Call(method); }
	}

	public void StartCoroutine (IEnumerator routine)
	{
		if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), Time.frameCount));
	}

	internal void Resume ()
	{
		foreach (var w in waiting.ToList())
			if (w.frame < Time.frameCount && w.at <= Time.time)
			{
				waiting.Remove(w);
				StartCoroutine(w.routine);
			}
	}
}

public record WaitForSeconds (float seconds);

/// <summary>
/// As a record struct it prints as Vector3 { x = 0, y = 0, z = 4 }, which the tests match; Unity
/// prints the numbers in parentheses.
/// </summary>
public record struct Vector3 (float x, float y, float z)
{
	public static Vector3 zero;

	public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
	{
		t = Math.Clamp(t, 0, 1);
		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}
}

public struct Quaternion { public static Quaternion identity; }
public static class Time { public static float deltaTime, time; public static int frameCount; }
public static class Debug { public static void Log (object message) => Console.WriteLine(message); }
public enum KeyCode { Escape }
public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

public static class Input
{
	public static KeyCode? keyUp;
	public static bool GetKeyUp (KeyCode key) => keyUp == key;
}

public static class Application
{
	public static RuntimePlatform platform;
	public static int targetFrameRate;
	public static string loadedLevelName;
	public static void OpenURL (string url) => Debug.Log("OpenURL " + url);

	public static void LoadLevel (string name)
	{
		Debug.Log("LoadLevel " + (loadedLevelName = name));
		Engine.scene.RemoveAll(g => !g.kept);
	}
}

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new();
	public static int GetInt (string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
	public static void SetInt (string key, int value) => ints[key] = value;
	/// <summary>
	/// Writes nothing, so values live only in memory, unlike Unity, which keeps them between runs.
	/// </summary>
	public static void Save () {}
}

public static class Engine
{
	public static List<GameObject> scene = new();

	// One frame: Awake and Start once, Update, then the due coroutines.
	public static void Step (float seconds)
	{
		Time.time += Time.deltaTime = seconds;
		Time.frameCount++;
		var all = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		foreach (var b in all.Where(b => !b.started))
		{
			b.started = true;
			b.Call("Awake");
			if (b.Call("Start") is IEnumerator routine) b.StartCoroutine(routine);
		}
		foreach (var b in all) b.Call("Update");
		foreach (var b in all) b.Resume();
		Input.keyUp = null;
	}
}
