// Build index 3: the mother's checkup.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CheckupTests {
	static void OpenCheckup () {
		Game.ToLevelGrid ();
		// Opens build 3 from the grid without OpenLevel, so unlock1 keeps its default. StartTests
		// shows level 3 is clickable even at unlock 0.
		Game.Do ("click single", "wait 3", "click scene3", "wait 1.1", "wait 1");
	}

	static void TakeTemperature (int thermometer) {
		Game.Do ("click thermometer", "wait 1.2", "click th" + thermometer, "wait 3", "drag thm -0.5 2", "wait 3");
	}

	static float Alpha (string name) => Game.Get<SpriteRenderer> (name).color.a;

	[Fact]
	public void CheckupPlaysThroughAndUnlocksTheSurgery () {
		OpenCheckup ();
		Checkup checkup = Game.Get<Checkup> ("Checkup");
		TakeTemperature (2);
		Assert.True (checkup.t2.activeSelf);
		Game.Do ("wait 6", "click bptool", "wait 1.6", "click phus", "wait 4");
		foreach (TextEnable reading in new[] { checkup.bpt1, checkup.bpt2 }.Select (t => t.GetComponent<TextEnable> ())) {
			int value = int.Parse (reading.GetComponent<Text> ().text);
			// Each reading on bpt1 and bpt2 must have moved below its startVal without going below
			// its endVal.
			Assert.InRange (value, reading.endVal, reading.startVal - 1);
		}
		Game.Do ("wait 3", "drag oxygen 0.5 1.2", "wait 1.2", "click uper", "wait 2");
		Assert.True (checkup.steam.isPlaying);
		// The steam starts with the oxygen step and has stopped within the next seven seconds.
		Game.Do ("wait 7");
		Assert.False (checkup.steam.isPlaying);
		Game.Do ("click tube", "wait 1.3", "click tb3", "wait 2", "drag tube2 0 -0.5", "wait 0.3", "click tube2", "wait 5.5");
		Assert.Equal ("tubes2", Game.Get<SpriteRenderer> ("tube2").sprite.name);
		Assert.Equal (20f, Game.Get<_2dxFX_Wave> ("tube2")._OffsetX);
		Assert.Equal ("mom", Game.Find ("gel0").transform.parent.name);
		Game.Do ("rub jelhand 0 -1 470", "wait 3.5");
		// ct2 reaching 4, with gel4 almost opaque, shows the jelhand rub spread the gel. The
		// tissue rub later fades gel4 back out.
		Assert.Equal (4, GameManager.Instance.ct2);
		Assert.True (Alpha ("gel4") >= 0.9f);
		Game.Do ("drag Mouse -0.5 -1.2", "wait 11.5", "rub tissue 0 -1 200", "wait 3.5");
		Assert.True (Alpha ("gel4") <= 0.01f);
		Assert.Equal (5.52f, Game.Find ("nextbtn").transform.localPosition.y, 2);
		Game.Do ("click nextbtn", "wait 1.1");
		// Build 3's next button raises unlock1 from its default to 4. That opens scene4 on the
		// grid, which has reloaded after the 1.1 second wait.
		Assert.Equal (4, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last (line => line.StartsWith ("scene")));
		Assert.True (Game.Get<tk2dButton> ("scene4").enabled);
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void ReadingAndThermometerFollowThePickedCell () {
		OpenCheckup ();
		Checkup checkup = Game.Get<Checkup> ("Checkup");
		TakeTemperature (4);
		Assert.True (checkup.t4.activeSelf);
		Assert.False (checkup.t2.activeSelf);
		// Picking th4 shows t4 instead of t2 and gives ther1 the sprite thermomInMouth3. Five
		// seconds later t4 is hidden again.
		Assert.Equal ("thermomInMouth3", Game.Get<SpriteRenderer> ("ther1").sprite.name);
		Game.Do ("wait 5");
		Assert.False (checkup.t4.activeSelf);
	}

	[Fact]
	public void NextNeverLowersTheUnlockAndBackReturnsToTheGrid () {
		OpenCheckup ();
		PlayerPrefs.SetInt ("unlock1", 6);
		Game.Do ("click nextbtn");
		// With unlock1 already at 6, next leaves it at 6 rather than setting it to 4.
		Assert.Equal (6, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Game.Do ("wait 1.1", "click scene3", "wait 1.1", "click back");
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
	}
}
