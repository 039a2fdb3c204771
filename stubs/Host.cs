// Stand-in for the Unity player's own loop, the host side of the engine stand-in: it runs frames
// (Start, Update, due Invokes, OnGUI), taps and drags on the screen, and builds each scene from a
// builder registered under the scene's name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.05f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<Action> nextFrame = new List<Action>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pendingLevel;

		public static void Register(string scene, Action builder) => builders[scene] = builder;

		public static void Load(string scene)
		{
			Application.LoadLevel(scene);
			ApplyLoad();
		}

		// A fresh start: no scene, no saved settings, time at zero.
		public static void Reset()
		{
			Unload();
			nextFrame.Clear();
			pendingLevel = null;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		// Runs the action at the start of the next frame, as an answer from outside the engine comes.
		internal static void NextFrame(Action action) => nextFrame.Add(action);

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame(null, null);
		}

		public static void Tap(float x, float y) => Drag(x, y, x, y);

		// Presses at one point and releases at another, a frame each; the objects pressed get
		// OnMouseDown and then OnMouseUp.
		public static void Drag(float x1, float y1, float x2, float y2)
		{
			Input.mousePosition = new Vector3(x1, y1, 0);
			var pressed = objects.Where(o => o.activeInHierarchy && o.guiTexture && o.guiTexture.GetScreenRect().Contains(Input.mousePosition)).ToList();
			Input.buttonDown = true;
			Frame(pressed, "OnMouseDown");
			Input.buttonDown = false;
			Input.mousePosition = new Vector3(x2, y2, 0);
			Frame(pressed, "OnMouseUp");
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static void Frame(List<GameObject> touched, string mouseMessage)
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.labels.Clear();
			var answers = nextFrame.ToList();
			nextFrame.Clear();
			answers.ForEach(answer => answer());
			touched?.ForEach(o => o.SendMessage(mouseMessage));
			foreach (var behaviour in Behaviours())
				Begin(behaviour);
			foreach (var behaviour in Behaviours())
			{
				Begin(behaviour);
				behaviour.Call("Update");
			}
			foreach (var invoke in invokes.Where(i => i.due <= Time.time + 0.001f).ToList())
			{
				invokes.Remove(invoke);
				invoke.behaviour.Call(invoke.method);
			}
			foreach (var behaviour in Behaviours())
				behaviour.Call("OnGUI");
			ApplyLoad();
		}

		static void Begin(MonoBehaviour behaviour)
		{
			if (behaviour.started)
				return;
			behaviour.started = true;
			behaviour.Call("Start");
		}

		static void Unload()
		{
			foreach (var behaviour in Behaviours())
				behaviour.Call("OnDisable");
			objects.Clear();
			invokes.Clear();
		}

		static void ApplyLoad()
		{
			if (pendingLevel == null)
				return;
			Unload();
			Application.loadedLevelName = pendingLevel;
			pendingLevel = null;
			Debug.Log("Scene loaded: " + Application.loadedLevelName);
			if (builders.TryGetValue(Application.loadedLevelName, out var build))
				build();
		}
	}
}
