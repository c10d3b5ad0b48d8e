// A stand-in for the Unity engine: the members that src/ calls, and a frame loop for example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Unlike Unity, which applies the rotation and adds "(Clone)" to the name, this stub
			// ignores the rotation and keeps the original's name.
			GameObject o = original as GameObject, clone = new GameObject (o.name) { tag = o.tag };
			clone.components = o.components.Select (c => (Component)c.MemberwiseClone ()).ToList ();
			clone.components.ForEach (c => c.gameObject = clone);
			clone.transform.position = position;
			return clone as T;
		}

		/// <summary>
		/// The object leaves the scene at once, unlike Unity, which destroys it only at the end of
		/// the frame.
		/// </summary>
		public static void Destroy (Object obj) => GameObject.scene.Remove (obj as GameObject);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new ();
		public string name, tag;
		public bool activeSelf = true;
		public List<Component> components = new ();
		public Transform transform => GetComponent<Transform> ();

		// inScene false keeps a prefab out of the scene.
		public GameObject (string name, bool inScene = true)
		{
			this.name = name;
			AddComponent<Transform> ();
			if (inScene)
				scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public void SetActive (bool value) => activeSelf = value;
		/// <summary>
		/// This stub can also return an inactive object, unlike Unity, which returns only active
		/// ones.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => scene.Find (o => o.tag == tag);

		public void SendMessage (string methodName, params object[] args) => components.OfType<MonoBehaviour> ().ToList ().ForEach (m => m.Call (methodName, args));
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
		bool started;
		IEnumerator routine;
		float wait;

		/// <summary>
		/// Only public methods are found, and a missing method is silently skipped, unlike Unity's
		/// SendMessage, which also reaches private methods.
		/// </summary>
		internal object Call (string method, params object[] args) => GetType ().GetMethod (method)?.Invoke (this, args);

		internal void Step ()
		{
			if (!started) {
				started = true;
				routine = Call ("Start") as IEnumerator;
			}
			if (routine != null && (wait -= Time.deltaTime) <= 0)
				wait = routine.MoveNext () ? (routine.Current as WaitForSeconds)?.seconds ?? 0 : float.PositiveInfinity;
			Call ("Update");
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public void Translate (Vector3 translation) => position += translation;
	}

	// A 1 by 1 box in x and y.
	public class Collider : Component { }

	public class Renderer : Component { public Material material = new (); }

	public class Material
	{
		Dictionary<string, Vector2> offsets = new ();
		public Vector2 mainTextureOffset { get => GetTextureOffset ("_MainTex"); set => SetTextureOffset ("_MainTex", value); }
		public Vector2 GetTextureOffset (string name) => offsets.GetValueOrDefault (name);
		public void SetTextureOffset (string name, Vector2 value) => offsets[name] = value;
	}

	public record struct Vector2 (float x, float y)
	{
		public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
		public static Vector2 operator * (Vector2 a, float d) => new (a.x * d, a.y * d);
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 up = new (0, 1, 0), right = new (1, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
	}

	public struct Quaternion { public static Quaternion identity; }

	public static class Mathf { public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max); }

	public static class Random { public static float Range (float min, float max) => min + System.Random.Shared.NextSingle () * (max - min); }

	public static class Time { public static float deltaTime; }

	public static class Input
	{
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new ();
		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
	}

	public static class Debug { public static void Log (object message) => Console.Error.WriteLine (message); }

	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs = File.Exists (path) ? File.ReadLines (path).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => int.Parse (p[1])) : new ();
		public static bool HasKey (string key) => prefs.ContainsKey (key);
		public static int GetInt (string key) => prefs.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static void Save () => File.WriteAllLines (path, prefs.Select (p => p.Key + "\t" + p.Value));

		public static void DeleteAll () { prefs.Clear (); Save (); }
	}

	public record WaitForSeconds (float seconds);

	public class ExecuteInEditMode : Attribute { }

	public static class Application
	{
		public static Action[] levels;
		public static int loadedLevel;
		static int pending = -1;

		public static void LoadLevel (int index) => pending = index;
		public static void OpenURL (string url) => Console.WriteLine (url);

		// The active objects' scripts, trigger contacts, then a pending level load.
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject o in GameObject.scene.ToList ())
				foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour> ())
					if (o.activeSelf && GameObject.scene.Contains (o))
						m.Step ();
			Collider[] cs = GameObject.scene.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<Collider> ()).ToArray ();
			// Overlapping colliders are reported again on every frame, unlike Unity, which sends
			// OnTriggerEnter only when the contact begins.
			foreach (Collider a in cs)
				foreach (Collider b in cs.Where (b => b != a && Math.Abs (a.transform.position.x - b.transform.position.x) < 1 && Math.Abs (a.transform.position.y - b.transform.position.y) < 1))
					a.gameObject.SendMessage ("OnTriggerEnter", b);
			if (pending >= 0) {
				GameObject.scene.Clear ();
				levels[loadedLevel = pending] ();
				pending = -1;
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
