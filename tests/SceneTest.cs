using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene, PlayerPrefs and statics in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a first run: PlayerPrefs emptied, the example's menu scene loaded.
/// </summary>
public abstract class SceneTest
{
	private readonly StringWriter output = new StringWriter();

	protected MenuController1 menu;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		menu = Program.LoadMenu();
	}

	/// <summary>
	/// Runs the lines as the example does and returns what they wrote.
	/// </summary>
	protected string[] Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
		{
			Program.Command(command);
		}
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}
}
