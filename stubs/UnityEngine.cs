// Stand-in for the Unity engine (UnityEngine): only the types and members that the game's scripts
// call, enough for them to run outside Unity. Nothing is drawn; Host.cs drives the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference counts as false here, while Unity's operator also gives false for
		/// an object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;

		// Calls this component's own parameterless method of that name, if it has one.
		internal void Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
			foreach (var type in components)
				AddComponent(type);
		}

		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public bool activeInHierarchy => active;

		/// <summary>
		/// This only flips the flag, whereas Unity's SetActive also sends OnEnable or OnDisable to
		/// the object's scripts.
		/// </summary>
		public void SetActive(bool value) => active = value;

		// Awake runs as the component is added, as in the engine.
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			component.Call("Awake");
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToList())
				component.Call(methodName);
		}

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.active && o.tag == tag).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale;
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds to each stored angle and keeps the remainder of 360, so a negative turn leaves a
		/// negative angle, whereas Unity turns in local space by default and reports eulerAngles
		/// from 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z) =>
			eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color;

		// The position is a fraction of the screen; the inset is in pixels from there.
		public Rect GetScreenRect() =>
			new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static int depth;
		public static Matrix4x4 matrix;
		// The texts drawn in the current frame.
		public static readonly List<string> labels = new List<string>();

		/// <summary>
		/// Records the text instead of drawing it and ignores the position and the style.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center => new Vector2(x + width / 2, y + height / 2);

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public struct Matrix4x4
	{
		public float m00, m11, m22;

		public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z };
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool buttonDown;

		/// <summary>
		/// Only button 0 can read as pressed here, whereas Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool isEditor;
		public static string openedURL;

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) => Host.pendingLevel = name;

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt(string key, int value) => prefs[key] = value;
		public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string s ? s : "";
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
