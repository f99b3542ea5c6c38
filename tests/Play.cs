using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test plays the game through the example's scenes and taps, from a fresh process's statics and no saved progress.
public abstract class Play : IDisposable
{
	// The game's statics as a fresh process has them, read before any game code has run.
	static readonly KeyValuePair<FieldInfo, object>[] fresh = typeof(MainMgr).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToArray();

	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		foreach (KeyValuePair<FieldInfo, object> field in fresh)
			field.Key.SetValue(null, field.Value);
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	// Saved progress as "key", value pairs, then the game starts at TITLE.
	protected void Start(params object[] prefs)
	{
		for (int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		Game.Start();
	}

	protected void Run(params string[] commands)
	{
		foreach (string c in commands)
			Game.Run(c);
	}

	// What the stand-ins printed so far; Printed clears it.
	protected string Printed()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	protected string Scene
	{
		get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
	}

	protected static GameObject Find(string name)
	{
		return Game.Find(name);
	}

	protected static float X(string name)
	{
		return Find(name).transform.position.x;
	}

	protected static string Sprite(string name)
	{
		return Find(name).GetComponent<Image>().sprite.name;
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	// From the select screen to the stage of the Nth panel.
	protected void PlayStage(int panel)
	{
		Run("tap PanelIS(Clone)#" + panel, "tap StartButton");
	}

	// Taps the background until the story teller has gone.
	protected void TellStory()
	{
		for (int i = 0; i < 30 && Find("Charactar(Clone)") != null; i++)
			Run("tap BackStage");
	}

	// From the target dialog to the clear scene.
	protected void FindCreature()
	{
		Run("tap TargetClose", "tap TargetPoint", "tap TargetPoint", "tap ToClear");
	}

	// Taps through the clear scene's message.
	protected void CloseMessage()
	{
		for (int i = 0; i < 12 && Scene == "CLEAR" && X("ReviewDialog") != 0f && X("ReviewDialog20") != 0f; i++)
			Run("tap BackStage");
	}
}
