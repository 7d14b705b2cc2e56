using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts' static state is shared, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the start's own scenes and commands, on a PlayerPrefs file of its own.
public abstract class Game : IDisposable
{
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "golf-tests-playerprefs.txt");
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	static Dictionary<FieldInfo, object> first;

	protected Game()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		File.Delete(prefs);
		Console.SetOut(output);
		Restart();
	}

	public void Dispose() => Console.SetOut(console);

	// What the program printed since the last restart or command.
	protected string Printed => output.ToString();

	protected static string Scene => Engine.scenes[Application.loadedLevel].Key;

	// A new run of the program: every static of the game, the engine and the start back to its first value, as
	// taken before the first test played; the PlayerPrefs file stays.
	protected void Restart()
	{
		first ??= new[] { typeof(mainMenu), typeof(Engine), typeof(Program) }
			.SelectMany(t => t.Assembly.GetTypes())
			.Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> field in first)
			field.Key.SetValue(null, field.Value);
		output.GetStringBuilder().Clear();
		Program.Start();
	}

	protected string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
			Program.Command(command);
		return Printed;
	}

	// Opens level n from the level grid, as a player would, once it is unlocked.
	protected string Level(int n)
	{
		if (n > 1)
			PlayerPrefs.SetString(n.ToString(), "on");
		int tile = (n - 1) % 10;
		return Run("click 1100 470", n > 10 ? "click 1180 400" : "wait 1", $"click {new[] { 250, 440, 630, 820, 1010 }[tile % 5]} {(tile < 5 ? 300 : 500)}");
	}

	protected static bool Shows(string item) => Engine.gui.Any(i => i.StartsWith(item));

	protected static Transform Find(string name) => Engine.objects.Find(o => o.name == name).transform;
}
