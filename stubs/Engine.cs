// Stand-in for the Unity engine: not Unity itself. Engine is the host's side (the scene list and the frame loop);
// beside it the engine's static services that the game's scripts call: Time, Screen, Input, Application,
// PlayerPrefs and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The scenes by build index, each with the code that builds it.
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static List<GameObject> objects = new List<GameObject>();
		// What the last OnGUI pass drew.
		public static List<string> gui = new List<string>();
		public static bool quit;
		internal static int pending = -1;
		static HashSet<Component> started = new HashSet<Component>();

		// Clears the scene, builds the one at this index, then wakes its scripts.
		public static void Load(int index)
		{
			objects = new List<GameObject>();
			started.Clear();
			Application.loadedLevel = index;
			scenes[index].Value();
			Send("Awake");
		}

		// One frame: Start where due, a physics step, Update, one OnGUI pass, then a pending level load.
		public static void Frame()
		{
			if (Input.held && !Input.wasHeld)
				Input.pressPosition = Input.guiPosition;
			foreach (MonoBehaviour script in Scripts())
				if (started.Add(script))
					Call(script, "Start");
			Step(Time.deltaTime);
			Send("Update");
			gui.Clear();
			GUI.used = false;
			Send("OnGUI");
			Input.wasHeld = Input.held;
			if (pending >= 0)
			{
				int index = pending;
				pending = -1;
				Load(index);
			}
		}

		static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Send(string message)
		{
			foreach (MonoBehaviour script in Scripts())
				Call(script, message);
		}

		static void Call(Component script, string message, params object[] args) =>
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

		// Moves each body by its velocity and damps it by its drag; entering a box sends OnCollisionEnter to both.
		static void Step(float dt)
		{
			if (dt == 0)
				return;
			foreach (GameObject body in objects.Where(o => o.activeSelf && o.transform.rigidbody != null).ToList())
			{
				Rigidbody rb = body.transform.rigidbody;
				Vector3 from = body.transform.position;
				body.transform.position = from + rb.velocity * dt;
				rb.velocity = rb.velocity * (1 / (1 + rb.drag * dt));
				foreach (GameObject box in objects.Where(o => o != body && o.activeSelf && o.box.magnitude > 0).ToList())
					if (!Inside(box, from) && Inside(box, body.transform.position))
						foreach (Component script in body.components.Concat(box.components).OfType<MonoBehaviour>().ToList())
							Call(script, "OnCollisionEnter", new Collision());
			}
		}

		static bool Inside(GameObject box, Vector3 point)
		{
			Vector3 d = point - box.transform.position;
			return Math.Abs(d.x) <= box.box.x / 2 && Math.Abs(d.y) <= box.box.y / 2 && Math.Abs(d.z) <= box.box.z / 2;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		// Every frame is 0.02 s long.
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Moved, Stationary }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// The host sets the fields for each frame, in GUI units (origin top left). A held press is also one touch,
	// as on a phone.
	public static class Input
	{
		public static bool held, escape;
		public static float x, y, dx, horizontal;
		internal static bool wasHeld;
		internal static Vector3 pressPosition;

		internal static Vector3 guiPosition => new Vector3(x, y, 0);
		// Origin bottom left, as in Unity.
		public static Vector3 mousePosition => new Vector3(x, Screen.height - y, 0);
		public static int touchCount => held ? 1 : 0;

		public static bool GetMouseButton(int button) => held;

		public static bool GetMouseButtonUp(int button) => wasHeld && !held;

		public static bool GetKeyDown(KeyCode key) => escape;

		// "Mouse X" is the drag this frame times Unity's default sensitivity of 0.1; "Horizontal" the arrow keys.
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? dx * 0.1f : axisName == "Horizontal" ? horizontal : 0;

		public static Touch GetTouch(int index) => new Touch { phase = dx != 0 ? TouchPhase.Moved : TouchPhase.Stationary };
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) => Engine.pending = index;

		public static void LoadLevel(string name) => LoadLevel(Engine.scenes.FindIndex(s => s.Key == name));

		public static void Quit() => Engine.quit = true;
	}

	// Read once from a plain text file, a key and its value a line, and written back on each change, so that they
	// survive a restart as on a device.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, string> Read() => prefs ??= File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('\t')).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static string Get(string key) => Read().TryGetValue(key, out string value) ? value : "";

		static void Set(string key, string value)
		{
			Read()[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key) => int.TryParse(Get(key), out int value) ? value : 0;

		public static float GetFloat(string key) => float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0;

		public static string GetString(string key) => Get(key);

		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

		public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

		public static void SetString(string key, string value) => Set(key, value);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
