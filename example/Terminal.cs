// The host's part: Unity's player is not here, so this program loads the scenes that Scenes.cs
// builds and lets a person play them from a terminal, one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Terminal
{
	public static void Main () {
		Console.Write(Start());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.Write(Run(line));
		}
	}

	// Loads "menu" and draws its first frame.
	public static string Start () {
		Scenes.Register();
		Engine.LoadLevel("menu");
		Engine.Frame();
		return Show();
	}

	// Runs one command and returns the screen after it.
	public static string Run (string line) {
		string[] word = line.Trim().Split(' ');
		try {
			switch (word[0]) {
			case "click":
				Press(word);
				Frames(0);
				break;
			case "hold":
				Press(word);
				Frames(Number(word[3]));
				break;
			case "key":
				float seconds = Number(word[2]);
				Input.keys.Add(word[1]);
				Frames(seconds);
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(word[1]), 0, 0);
				Frames(0);
				break;
			case "type":
				GUI.typed = line.Trim().Substring(4).Trim();
				Frames(0);
				break;
			case "wait":
				Frames(Number(word[1]));
				break;
			default:
				return "commands: click X Y, hold X Y S, key K S, tilt X, type TEXT, wait S, quit\n";
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			return "bad command: " + line + "\n";
		} finally {
			GUI.press = null;
		}
		return Show();
	}

	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Press (string[] word) {
		GUI.press = new Vector2(Number(word[1]), Number(word[2]));
		GUI.pressBegan = true;
	}

	// At least one frame; the press began in the first of them only. Then, as a person sees the
	// game a moment later, frames with no input until one is drawn that loaded no new scene.
	static void Frames (float seconds) {
		int n = Math.Max(1, (int)Math.Round(seconds / 0.02f));
		for (int i = 0; i < n; i++) {
			Engine.Frame();
			GUI.pressBegan = false;
		}
		GUI.press = null;
		GUI.typed = null;
		Input.keys.Clear();
		do { Engine.Frame(); } while (Time.timeSinceLevelLoad == 0);
	}

	// The scene and its time, every control of the last frame, then the active objects with a
	// collider from 20 behind to 200 ahead of the camera.
	public static string Show () {
		var s = new StringBuilder();
		s.AppendFormat(CultureInfo.InvariantCulture, "== {0} t={1:0.00}\n", Application.loadedLevelName, Time.timeSinceLevelLoad);
		foreach (GUIControl c in GUI.drawn) {
			s.AppendFormat("{0} ({1},{2},{3},{4}) {5} \"{6}\"\n", c.kind, (int)c.rect.x, (int)c.rect.y, (int)c.rect.width, (int)c.rect.height, c.style.name, c.text);
		}
		s.Append("-- world\n");
		GameObject camera = Engine.objects.FirstOrDefault(o => o.name == "camera");
		if (camera == null) { return s.ToString(); }
		float z = camera.transform.position.z;
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider>() != null)) {
			Vector3 p = o.transform.position;
			if (p.z >= z - 20 && p.z <= z + 200) {
				s.AppendFormat(CultureInfo.InvariantCulture, "{0} [{1}] ({2:0.0},{3:0.0},{4:0.0})\n", o.name, o.tag, p.x, p.y, p.z);
			}
		}
		return s.ToString();
	}
}
