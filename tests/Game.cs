// Starts each test from a fresh install: the engine's, the services' and the saved state reset.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {
	public static void Reset() {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		UnityEngine.Random.InitState(1);
		Application.platform = RuntimePlatform.Android;
		Advertisement.isInitialized = false;
		Social.localUser = new UnityEngine.SocialPlatforms.LocalUser();
		Social.achievements.Clear();
		Social.scores.Clear();
		Engine.quit = false;
		Soomla.Store.Example.ExampleWindow.isOpen = false;
		Scenes.Register();
	}

	// Boots as the game does and runs until the first level has loaded.
	public static void Boot() {
		Reset();
		Engine.Load("welcome");
		Engine.Run(5);
	}

	// Boots, closes the tutorial and presses play.
	public static character Play() {
		Boot();
		Click("close");
		Click("play");
		Engine.Frame(0.02f);
		return Find<character>("Player");
	}

	// Starts the level again, keeping what is saved, and presses play.
	public static character Replay() {
		Engine.Load(Application.loadedLevelName);
		Engine.Frame(0.02f);
		Click("close");
		Click("play");
		return Find<character>("Player");
	}

	// A new run that ends on the enemy with the offer that adnumber picks.
	public static void Die(int adnumber, int characternumber = 7) {
		Replay();
		Kill(adnumber, characternumber);
	}

	public static void Kill(int adnumber, int characternumber = 7) {
		randomgenerator generator = Find<randomgenerator>("randomgenerator");
		generator.adnumber = adnumber;
		generator.characternumber = characternumber;
		Engine.Trigger(Find("Player"), Find("enemy"));
		Engine.Frame(0.02f);
	}

	// A fresh install that loads the host's scene straight away.
	public static void Scene(string name) {
		Reset();
		Engine.Load(name);
		Engine.Frame(0.02f);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Find<Text>(name).text; }

	public static void Click(string name) {
		Find<Button>(name).onClick.Invoke();
		Engine.Frame(0.02f);
	}

	// Everything the game prints while the action runs.
	public static string Output(Action action) {
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}
