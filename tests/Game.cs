// Starts the game afresh through the example's set-ups and plays typed commands on it.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Game {
	static Commands commands;
	public static StringWriter Output;

	/// <summary>A new run of the program: no saved preferences, the scripts' static fields cleared.</summary>
	public static void Start (int buildIndex = 0) {
		Host.Reset ();
		foreach (Type type in typeof (GameManager).Assembly.GetTypes ()) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral && !field.IsInitOnly) {
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
				}
			}
		}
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
		ToLevelGridFromHere ();
		Do ("wait 3");
	}

	public static void ToLevelGridFromHere () => Do ("wait 3.1", "wait 6", "click play", "wait 0.6");

	/// <summary>Picks the single mode on the grid with the level unlocked, then opens the level with the given baby count.</summary>
	public static void OpenLevel (int level, int babies) {
		ToLevelGrid ();
		PlayerPrefs.SetInt ("unlock1", level);
		Do ("click single", "wait 3");
		PlayerPrefs.SetInt ("baby", babies);
		Do ("click scene" + level, "wait 1.1");
	}
}
