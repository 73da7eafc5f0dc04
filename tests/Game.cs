using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One game, started as the README starts it, with its own PlayerPrefs file; commands go in as a
// person types them, and the screen and the printed lines come back.
public class Game
{
	public string screen;
	readonly StringWriter printed = new StringWriter();

	public Game (string prefs = "") {
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs.Replace(' ', '\n'));
		Environment.SetEnvironmentVariable("PLAYERPREFS", file);
		Console.SetOut(printed);
		Time.timeScale = 1;
		Input.keys.Clear();
		Input.acceleration = Vector3.zero;
		generations_contenet.key_kol = 0;
		generations_contenet.sum_objects_bonus = 0;
		screen = Terminal.Start();
	}

	public string Do (string command) { return screen = Terminal.Run(command); }
	public string Printed { get { return printed.ToString(); } }
	public static int Int (string key) { return PlayerPrefs.GetInt(key); }
	public bool Shows (string text) { return screen.Contains(text); }

	// Clicks the middle of the first control drawn with this style and text.
	public string Click (string style, string text) {
		Match m = Regex.Match(screen, @"^\w+ \((-?\d+),(-?\d+),(\d+),(\d+)\) " + Regex.Escape(style) + " \"" + Regex.Escape(text) + "\"$", RegexOptions.Multiline);
		Assert.True(m.Success, style + " \"" + text + "\" is not on the screen:\n" + screen);
		int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
		return Do("click " + (r[0] + r[2] / 2) + " " + (r[1] + r[3] / 2));
	}
}
