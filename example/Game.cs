// The host's part: runs frames and turns commands into taps, as the engine and a player's finger would.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
	// The engine as it starts: the scenes and assets registered, TITLE loaded.
	public static void Start()
	{
		PlayerLoop.Reset();
		Scenes.Register();
		SceneManager.LoadScene("TITLE");
		Frames(31);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			PlayerLoop.Frame();
	}

	// Runs one command; false for quit.
	public static bool Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		switch (words[0])
		{
			case "tap":
				if (words.Length == 4)
					Tap(words[1], 0f, new Vector3(Number(words[2]), Number(words[3]), 0f));
				else
					Tap(words[1], 0f, null);
				break;
			case "drag":
				Tap(words[1], Number(words[2]), null);
				break;
			case "wait":
				Frames(int.Parse(words[1]));
				break;
			case "show":
				Show();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: tap NAME[#N] [X Y], drag NAME DX, wait N, show, quit");
				break;
		}
		return true;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// The Nth active object of that name, in hierarchy order.
	public static GameObject Find(string nameAndIndex)
	{
		string[] parts = nameAndIndex.Split('#');
		int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
		return PlayerLoop.Hierarchy().Where(g => g.name == parts[0] && g.activeInHierarchy).Skip(n - 1).FirstOrDefault();
	}

	static bool OnScreen(GameObject g)
	{
		Vector3 p = g.transform.position;
		return Math.Abs(p.x) <= 3.6f && Math.Abs(p.y) <= 6.4f;
	}

	// Press, then release dx world units to the side (a drag when dx is not 0), then 30 frames.
	static void Tap(string name, float dx, Vector3? screen)
	{
		GameObject g = Find(name);
		if (g == null || !OnScreen(g))
		{
			Console.WriteLine(name + (g == null ? ": no such object" : ": not on screen"));
			return;
		}
		Vector3 p = g.transform.position;
		Vector3 at = screen ?? new Vector3(p.x * 100f + 360f, p.y * 100f + 640f, 0f);
		EventTrigger trigger = g.GetComponent<EventTrigger>();
		Input.SetMouse(at, true, false);
		if (trigger != null)
			trigger.press.Invoke(g);
		g.SendMessage("OnMouseDown");
		PlayerLoop.Frame();
		if (dx != 0f)
		{
			Input.SetMouse(new Vector3(at.x + dx * 50f, at.y, 0f), false, false);
			if (trigger != null)
				trigger.drag.Invoke(g);
			PlayerLoop.Frame();
		}
		Input.SetMouse(new Vector3(at.x + dx * 100f, at.y, 0f), false, true);
		if (trigger != null)
			trigger.release.Invoke(g);
		PlayerLoop.Frame();
		Frames(30);
	}

	// The scene, then each active object on screen that shows something.
	static void Show()
	{
		Console.WriteLine("[scene] " + SceneManager.GetActiveScene().name);
		foreach (GameObject g in PlayerLoop.Hierarchy().Where(g => g.activeInHierarchy && OnScreen(g)))
		{
			string line = g.name;
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
			if (text != null && !string.IsNullOrEmpty(text.text))
				line += " \"" + text.text.Replace("\n", "\\n") + "\"";
			if (image != null && image.enabled && image.color.a > 0f)
				line += Picture(image.sprite, image.color.a);
			if (sprite != null && sprite.enabled && sprite.material.color.a > 0f)
				line += Picture(sprite.sprite, sprite.material.color.a);
			if (line != g.name)
				Console.WriteLine(line);
		}
	}

	static string Picture(Sprite sprite, float alpha)
	{
		return " " + (sprite == null ? "(no sprite)" : sprite.name) + (alpha < 1f ? " alpha " + alpha.ToString("0.00", CultureInfo.InvariantCulture) : "");
	}
}
