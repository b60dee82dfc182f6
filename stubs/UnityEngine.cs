// Stand-in for the Unity engine: called members only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2 ();
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3 ();
		public static Vector3 one => new Vector3 { x = 1, y = 1, z = 1 };
	}

	public class Object
	{
		public string name;
		public static void Destroy (Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			// Removal happens at once here and the parent's child list keeps the object; Unity
			// destroys at the end of the frame and detaches it then.
			GameObject.scene.Remove (gameObject);
			foreach (Transform child in gameObject.transform.children) Destroy (child.gameObject);
		}

		public static T FindObjectOfType<T> () where T : Object => FindObjectsOfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Inactive objects are found too here; Unity's FindObjectsOfType skips them by default.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object => GameObject.scene.SelectMany (g => g.components).OfType<T> ().ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }
	public class CanvasGroup : Component { public bool blocksRaycasts; }
	public class Sprite : Object { }
	public class TextAsset : Object { public string text; }

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = Vector3.one;
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public Transform Find (string n) => children.Find (c => c.gameObject.name == n);
		/// <summary>
		/// The old parent keeps this child here; Unity's SetParent moves it to the new parent.
		/// </summary>
		public void SetParent (Transform parent) => parent.children.Add (this);
		public void DetachChildren () => children.Clear ();
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin, anchorMax, pivot, sizeDelta, anchoredPosition;
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public Transform transform => (Transform)components [0];
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			// Every object gets a RectTransform here; Unity gives a plain Transform.
			components.Add (new RectTransform { gameObject = this });
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			if (transform is T existing) return existing;
			T component = Activator.CreateInstance<T> ();
			component.gameObject = this;
			components.Add (component);
			if (activeSelf) Send (new[] { component }, "Awake", "OnEnable", "Start");
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SetActive (bool value)
		{
			bool waking = value && !activeSelf;
			activeSelf = value;
			// Awake and Start rerun on every reactivation here, ignoring parents; Unity runs each
			// once per component.
			if (waking) Send (components.ToArray (), "Awake", "OnEnable", "Start");
		}

		public void SendMessage (string methodName) => Send (components.ToArray (), methodName);

		static void Send (Component[] targets, params string[] methodNames)
		{
			foreach (Component component in targets)
				foreach (string methodName in methodNames)
					component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (component, null);
		}
	}

	public static class Resources
	{
		public static T Load<T> (string path) where T : Object
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + (typeof (T) == typeof (TextAsset) ? ".json" : ".png"));
			if (!File.Exists (file)) return null;
			T asset = Activator.CreateInstance<T> ();
			asset.name = Path.GetFileName (path);
			if (asset is TextAsset textAsset) textAsset.text = File.ReadAllText (file);
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogError (object message) => Log (message);
	}

	public static class Application
	{
		public static string persistentDataPath = AppContext.BaseDirectory;
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);
	}
}

namespace UnityEngine.UI
{
	public class UnityEvent
	{
		Action calls;
		public void AddListener (Action call) => calls += call;
		public void Invoke () => calls?.Invoke ();
	}

	public class UnityEvent<T>
	{
		Action<T> calls;
		public void AddListener (Action<T> call) => calls += call;
		public void Invoke (T arg) => calls?.Invoke (arg);
	}

	public class Image : MonoBehaviour { public Sprite sprite; public bool preserveAspect; }
	public class Text : MonoBehaviour { public string text; }
	public class Button : MonoBehaviour { public UnityEvent onClick = new UnityEvent (); }

	public class Toggle : MonoBehaviour
	{
		bool on;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool> ();
		public bool isOn
		{
			get => on;
			set { if (on != value) { on = value; onValueChanged.Invoke (value); } }
		}
	}
}
