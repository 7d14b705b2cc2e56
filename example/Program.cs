// The start: does the host's part of the Unity engine for the game. It registers the 21 scenes and builds each in
// code, with the fields that Unity's scene files would set, then plays frames from the commands typed, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static GUISkin skin;
	static Dictionary<string, int> arguments = new Dictionary<string, int>
	{
		["click"] = 2, ["hold"] = 3, ["release"] = 0, ["drag"] = 4, ["escape"] = 0, ["left"] = 1, ["right"] = 1, ["wait"] = 1, ["quit"] = 0,
	};

	public static void Main()
	{
		Start();
		Console.WriteLine(Show());
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
		{
			Command(line);
			Console.WriteLine(Show());
		}
	}

	// Registers the scenes, mainMenu at index 0 and level1 to level20 at 1 to 20, and opens the main menu.
	public static void Start()
	{
		string[] styles = new[] { "power", "unused", "pause", "resume", "restart", "main menu", "play", "music on", "sound on", "page" }
			.Concat(Enumerable.Range(1, 20).Select(n => "level " + n))
			.Concat(new[] { "previous page", "next page", "back", "menu", "retry", "next", "music off", "sound off", "quit", "no", "logo", "close page" })
			.ToArray();
		skin = new GUISkin { customStyles = styles.Select(name => new GUIStyle { name = name }).ToArray() };
		Engine.scenes = new List<KeyValuePair<string, Action>> { new KeyValuePair<string, Action>("mainMenu", MainMenu) };
		Engine.scenes.AddRange(Enumerable.Range(1, 20).Select(n => new KeyValuePair<string, Action>("level" + n, Level)));
		Engine.Load(0);
		Engine.Frame();
	}

	// Plays the frames that one command asks for; coordinates are on the 1280x800 canvas, origin top left.
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[words.Length];
		bool valid = words.Length > 0 && arguments.TryGetValue(words[0], out int count) && words.Length == count + 1;
		for (int i = 1; valid && i < words.Length; i++)
			valid = float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
		if (!valid)
		{
			Console.WriteLine("commands: click X Y, hold X Y N, release, drag X Y DX N, escape, left N, right N, wait N, quit");
			return;
		}
		switch (words[0])
		{
			case "click": Input.x = n[1]; Input.y = n[2]; Frames(1, true); Frames(2, false); break;
			case "hold": Input.x = n[1]; Input.y = n[2]; Frames((int)n[3], true); break;
			case "release": Frames(2, false); break;
			case "drag":
				Input.x = n[1];
				Input.y = n[2];
				Input.dx = n[3];
				for (int i = 0; i < n[4]; i++, Input.x += Input.dx)
					Frames(1, true);
				Input.dx = 0;
				Frames(2, false);
				break;
			case "escape": Input.escape = true; Frames(1, Input.held); Input.escape = false; break;
			case "left": case "right":
				Input.horizontal = words[0] == "left" ? -1 : 1;
				Frames((int)n[1], false);
				Input.horizontal = 0;
				break;
			case "wait": Frames((int)n[1], Input.held); break;
			case "quit": Engine.quit = true; break;
		}
	}

	static void Frames(int count, bool held)
	{
		Input.held = held;
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// The scene's name, where the ball and the camera are, and what the last frame drew.
	public static string Show()
	{
		string text = "scene " + Engine.scenes[Application.loadedLevel].Key;
		foreach (GameObject o in Engine.objects.Where(o => o.name == "ball" || o.name == "camera"))
			text += "  " + o.name + " " + o.transform.position;
		foreach (GameObject o in Engine.objects.Where(o => o.name == "pointer"))
			text += "  pointer " + (o.activeSelf ? "shown" : "hidden");
		return text + string.Concat(Engine.gui.Select(item => "\n  " + item));
	}

	static void MainMenu()
	{
		GameObject menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		Fill(menu.AddComponent<mainMenu>());
	}

	// One layout serves all twenty levels: the ball at the origin with the camera behind it, the hole 20 straight
	// ahead, and out of bounds from 10 to 14 on the right (x), all along the course.
	static void Level()
	{
		GameObject pointer = new GameObject("pointer");
		GameObject ball = new GameObject("ball");
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = 24;
		body.drag = 1;
		ball.AddComponent<AudioSource>();
		Fill(ball.AddComponent<shooterScript>()).pointArrow = pointer.transform;

		GameObject camera = new GameObject("camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 5, -12);
		camera.AddComponent<AudioSource>();
		cameraScript view = Fill(camera.AddComponent<cameraScript>());
		view.target = ball.transform;
		view.tempPointer = view.pointerNew = view.Originalpointer = pointer;
		camera.AddComponent<movingScript>().target = ball.transform;

		GameObject hole = new GameObject("hole") { box = new Vector3(2, 2, 2) };
		hole.transform.position = new Vector3(0, 0, 20);
		hole.AddComponent<AudioSource>();
		Fill(hole.AddComponent<nextLevel>()).ball = ball;

		GameObject outside = new GameObject("out of bounds") { box = new Vector3(4, 4, 80) };
		outside.transform.position = new Vector3(12, 0, 0);
		outside.AddComponent<gameover>();
	}

	// Gives each art, font and sound field a named blank placeholder, and each skin field the game's skin.
	static T Fill<T>(T script)
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (field.FieldType == typeof(GUISkin))
				field.SetValue(script, skin);
			else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Font) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
		return script;
	}
}
