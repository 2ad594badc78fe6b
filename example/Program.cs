using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's other part: builds the scene, then plays it with the commands typed on standard input.
/// </summary>
public static class Program {

	const string Usage = "commands: tap X Y | key Escape | key Menu | wait SECONDS | look";

	public static void Main () {
		SceneBuilder.Build();
		Console.WriteLine(Usage);
		Host.Step();
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			KeyCode key;
			if (words.Length == 3 && words[0] == "tap" && Number(words[1], out x) && Number(words[2], out y)) {
				Host.Tap(x, y);
				Host.Step();
			} else if (words.Length == 2 && words[0] == "key" && (words[1] == "Escape" || words[1] == "Menu") && Enum.TryParse(words[1], out key)) {
				Host.Press(key);
				Host.Step();
			} else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x)) {
				Host.Run(x);
			} else if (words.Length == 1 && words[0] == "look") {
				Look();
			} else if (words.Length > 0) {
				Console.WriteLine(Usage);
			}
		}
	}

	static bool Number (string word, out float value) {
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// The time, then each active object that shows a sprite or can be tapped.
	/// </summary>
	static void Look () {
		Console.WriteLine("time " + Time.time.ToString("F2", CultureInfo.InvariantCulture));
		var shown = UnityEngine.Object.FindObjectsOfType<SpriteRenderer>().Where(r => r.enabled).Select(r => r.gameObject);
		var tappable = UnityEngine.Object.FindObjectsOfType<BoxCollider2D>().Where(b => b.enabled).Select(b => b.gameObject);
		foreach (GameObject o in shown.Union(tappable)) {
			SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
			Console.WriteLine("  " + o.name + " [" + o.tag + "] at " + o.transform.position
				+ (renderer != null && renderer.enabled ? " sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name) : ""));
		}
	}
}
