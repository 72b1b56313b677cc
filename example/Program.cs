// The start: does Unity's part for the game's scripts on a console. It builds the scenes, runs the
// frames, takes the player's input from standard input and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	static Dictionary<GameObject, string> seen = new Dictionary<GameObject, string>();
	static int loads;
	static GameObject selected;
	static float timeScale = 1;

	static void Main() {
		Scenes.Register();
		Application.platform = RuntimePlatform.Android;
		bool firstStart = PlayerPrefs.GetInt("welcome") == 0;
		Engine.Load("welcome");
		while (Application.loadedLevelName == "welcome") Engine.Frame(0.02f);
		if (firstStart) Console.WriteLine("first start: saved " + Enumerable.Range(0, Scenes.Characters).Count(i => PlayerPrefs.GetString("levelnameid" + i) != "") + " characters' states, names and costs");
		Show();
		Console.WriteLine("commands: wait SECONDS, tap, click NAME, touch NAME, hit NAME, metre, fall, escape, select NAME, event NAME METHOD, load SCENE, meet NAME NAME, where NAME, quit");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.WriteLine("> " + line);
			string[] words = line.Trim().Split(' ', 2);
			try {
				if (Command(words[0], words.Length > 1 ? words[1] : "")) Show();
			} catch (Exception e) {
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	static GameObject Named(string name) {
		GameObject gameObject = GameObject.Find(name);
		if (gameObject == null) Console.WriteLine("no object named " + name);
		return gameObject;
	}

	static bool Command(string command, string argument) {
		GameObject target, other;
		float seconds;
		string[] words = argument.Split(' ');
		switch (command) {
			case "wait":
				if (!float.TryParse(argument, out seconds)) break;
				Engine.Run(seconds);
				return true;
			case "tap": Engine.Click(); break;
			case "escape": Engine.Key(KeyCode.Escape); break;
			case "metre": Engine.Collide(Named("distance"), Named("track")); break;
			case "fall":
				if ((target = Named("Player")) == null) return false;
				target.transform.position = new Vector3(0, -5, 0);
				break;
			case "click":
				if ((target = Named(argument)) == null) return false;
				target.GetComponent<Button>().onClick.Invoke();
				break;
			case "touch":
				if ((target = Named(argument)) == null) return false;
				Engine.Tap(target);
				break;
			case "hit":
				if ((target = Named(argument)) == null || Named("Player") == null) return false;
				Engine.Trigger(Named("Player"), target);
				break;
			case "select":
				if ((target = Named(argument)) == null) return false;
				if (selected != null) Engine.Collide(Named("selector"), selected, "Exit");
				Engine.Collide(Named("selector"), selected = target);
				Engine.Collide(Named("selector"), target, "Stay");
				break;
			case "event":
				if (words.Length < 2 || (target = Named(words[0])) == null) return false;
				target.SendMessage(words[1]);
				break;
			case "load": Application.LoadLevel(argument); break;
			case "meet":
				if (words.Length < 2 || (target = Named(words[0])) == null || (other = Named(words[1])) == null) return false;
				Engine.Trigger(target, other);
				Engine.Collide(target, other);
				break;
			case "where":
				if ((target = Named(argument)) == null) return false;
				Transform place = target.transform;
				Vector3 at = place.position;
				Quaternion turn = place.localRotation;
				Rigidbody body = target.GetComponent<Rigidbody>();
				Console.WriteLine(target.name + " at " + Numbers(at.x, at.y, at.z) + ", rotation " + Numbers(turn.x, turn.y, turn.z, turn.w)
					+ (body == null ? "" : ", velocity " + Numbers(body.velocity.x, body.velocity.y, body.velocity.z))
					+ (place.parent == null ? "" : ", under " + place.parent.gameObject.name));
				return false;
			default:
				Console.WriteLine("unknown command: " + command);
				return false;
		}
		Engine.Frame(0.02f);
		return true;
	}

	// Rounded to hundredths; adding 0 turns -0 into 0.
	static string Numbers(params float[] values) {
		return "(" + string.Join(", ", values.Select(v => Math.Round(v, 2) + 0.0)) + ")";
	}

	// A UI object far off its canvas is out of view, as the scripts hide screens by moving them.
	static bool Visible(GameObject gameObject) {
		for (Transform t = gameObject.transform; t != null; t = t.parent)
			if (t is RectTransform && (Math.Abs(t.localPosition.x) >= 1000 || Math.Abs(t.localPosition.y) >= 1000)) return false;
		return gameObject.activeInHierarchy;
	}

	static string Looks(GameObject gameObject) {
		var parts = new List<string>();
		Text text = gameObject.GetComponent<Text>();
		if (text != null) parts.Add("\"" + text.text.Replace("\n", " / ") + "\"");
		GUIText guiText = gameObject.GetComponent<GUIText>();
		if (guiText != null) parts.Add("\"" + guiText.text + "\"");
		Light light = gameObject.GetComponent<Light>();
		if (light != null) parts.Add("light " + light.intensity);
		AudioSource sound = gameObject.GetComponent<AudioSource>();
		if (sound != null && sound.timesPlayed > 0) parts.Add("sound played " + sound.timesPlayed + "x");
		Animator animator = gameObject.GetComponent<Animator>();
		if (animator != null && animator.parameters.Count > 0) parts.Add("animator " + string.Join(" ", animator.parameters.Select(p => p.Key + "=" + p.Value.ToString().ToLower())));
		ParticleSystem particles = gameObject.GetComponent<ParticleSystem>();
		if (particles != null) parts.Add(particles.isPlaying ? "particles playing" : "particles stopped");
		parts.AddRange(gameObject.GetComponents<MonoBehaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name + " off"));
		return string.Join(" ", parts);
	}

	// Prints what changed in view since the last command.
	static void Show() {
		if (loads != Engine.loads) {
			loads = Engine.loads;
			seen.Clear();
			Engine.Frame(0.02f);
			Console.WriteLine("== scene " + Application.loadedLevelName + " ==");
		}
		if (Time.timeScale != timeScale) Console.WriteLine("time scale " + (timeScale = Time.timeScale));
		Dictionary<GameObject, string> now = Engine.objects.Where(Visible).ToDictionary(o => o, Looks);
		foreach (KeyValuePair<GameObject, string> item in now) {
			string before;
			if (!seen.TryGetValue(item.Key, out before)) Console.WriteLine("+ " + item.Key.name + (item.Value == "" ? "" : ": " + item.Value));
			else if (before != item.Value) Console.WriteLine("  " + item.Key.name + ": " + (item.Value == "" ? "no longer " + before : item.Value));
		}
		foreach (GameObject gone in seen.Keys.Where(o => !now.ContainsKey(o))) Console.WriteLine("- " + gone.name);
		seen = now;
	}
}
