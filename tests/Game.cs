// Starts the game afresh through the example's set-ups and plays typed commands on it.
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Game {
	static Commands commands;
	public static StringWriter Output;

	/// <summary>A new run of the program: no saved preferences, no GameManager state.</summary>
	public static void Start (int buildIndex = 0) {
		Host.Reset ();
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		DProjectManager.loadSceneName = null;
		DProjectManager.isFormGamePlay = false;
		Scenes.Register ();
		Output = new StringWriter ();
		commands = new Commands (Output);
		Host.LoadScene (buildIndex);
	}

	public static void Do (params string[] lines) {
		foreach (string line in lines) {
			commands.Run (line);
		}
	}

	public static GameObject Find (string name) => GameObject.Find (name);

	public static T Get<T> (string name) where T : class => GameObject.Find (name).GetComponent<T> ();

	/// <summary>From launch through the menu's play button to the level grid's mode choice.</summary>
	public static void ToLevelGrid () {
		Start ();
		Do ("wait 3.1", "wait 6", "click play", "wait 0.6", "wait 3");
	}
}
