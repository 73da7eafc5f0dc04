using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
		Input.acceleration = Vector3.zero;
		generations_contenet.key_kol = 0;
		generations_contenet.sum_objects_bonus = 0;
		screen = Terminal.Start();
	}

	public string Do (string command) { return screen = Terminal.Run(command); }
	public string Printed { get { return printed.ToString(); } }
	public static int Int (string key) { return PlayerPrefs.GetInt(key); }

	// A race on map 1, started from the menu as a person starts it.
	public static Game Race (string prefs = "") {
		Game g = new Game(prefs);
		g.Do("click 1100 650");
		g.Do("click 1100 650");
		Assert.StartsWith("== map_1", g.Do("wait 5.1"));
		return g;
	}

	// A race with nothing on the track and no wind, for a test that places its own objects.
	public static Game EmptyRace (string prefs = "") {
		Game g = Race(prefs);
		g.ClearTrack();
		g.Wind(1, 0);
		return g;
	}

	public ShipController Ship {
		get { return Engine.objects.Select(o => o.GetComponent<ShipController>()).First(c => c != null && c.gameObject.activeInHierarchy); }
	}
	public generations_contenet Track {
		get { return Engine.objects.Select(o => o.GetComponent<generations_contenet>()).First(c => c != null); }
	}
	public static GameObject Find (string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

	// A copy of one of the scene's prefabs, put at x, dz ahead of the ship.
	public GameObject Put (GameObject prefab, float x, float dz) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 20, Ship.transform.position.z + dz), Quaternion.identity);
	}

	// Stops the track making objects and takes away those it made, for a test that places its own.
	public void ClearTrack () {
		generations_contenet.deactive_generation = true;
		generations_contenet.sum_objects = 0;
		foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null && o.GetComponent<BoxCollider>() != null && o.tag != "Player" && o.name != "deactivation" && o.name != "teleport").ToArray()) {
			UnityEngine.Object.Destroy(o);
		}
	}

	public void Wind (int direction, float power) {
		Set(Ship, "wind_direction", direction);
		Set(Ship, "wind_power", power);
	}

	public static T Get<T> (object o, string field) {
		return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
	}
	public static void Set (object o, string field, object value) {
		o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);
	}

	// The speed readout of the HUD.
	public int Speed { get { return SpeedOn(screen); } }
	public static int SpeedOn (string shown) { return int.Parse(Regex.Match(shown, "text \"(\\d+) km.\"").Groups[1].Value); }

	// Clicks the middle of the first control drawn with this style and text.
	public string Click (string style, string text) {
		Match m = Regex.Match(screen, @"^\w+ \((-?\d+),(-?\d+),(\d+),(\d+)\) " + Regex.Escape(style) + " \"" + Regex.Escape(text) + "\"$", RegexOptions.Multiline);
		Assert.True(m.Success, style + " \"" + text + "\" is not on the screen:\n" + screen);
		int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
		return Do("click " + (r[0] + r[2] / 2) + " " + (r[1] + r[3] / 2));
	}
}
