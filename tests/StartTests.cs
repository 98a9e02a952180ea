// The game's start: splash, main menu, level grid and loading scene.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests {
	/// <summary>
	/// Counts the log lines of the form "scene N loaded" for one build index.
	/// </summary>
	static int Loads (int buildIndex) => Host.Log.Count (line => line == $"scene {buildIndex} loaded");

	static void AssertAt (string name, float x, float y) {
		Vector3 p = Game.Find (name).transform.localPosition;
		// Positions are compared to two decimals, so tweened objects only need to have settled
		// near their targets.
		Assert.Equal (x, p.x, 2);
		Assert.Equal (y, p.y, 2);
	}

	[Fact]
	public void SplashResetsTheModeOpensTheMenuAndKeepsTheSoundPlayers () {
		Game.Start ();
		PlayerPrefs.SetInt ("baby", 2);
		Game.Do ("wait 2.9");
		// At 2.9 seconds the splash has not yet loaded the menu, but it has already set scene to 3
		// and reset baby from 2 to 0.
		Assert.Equal (0, Loads (1));
		Assert.Equal (3, PlayerPrefs.GetInt ("scene"));
		Assert.Equal (0, PlayerPrefs.GetInt ("baby"));
		Game.Do ("wait 0.2", "wait 6", "click play", "wait 0.6");
		Assert.Equal (1, Loads (2));
		Assert.Null (Game.Find ("splash"));
		foreach (string player in new[] { "AppSnd", "Sndclick", "effclick", "moveclick" }) {
			// The four sound players are still under BgSound after the menu and grid loads, while
			// splash itself is gone.
			Assert.Equal ("BgSound", Game.Find (player).transform.parent.name);
		}
	}

	[Fact]
	public void MenuBlinksWalksSlidesInItsButtonsAndRunsTheSoapIntro () {
		Game.Start ();
		Game.Do ("wait 3.1");
		MainScr menu = Game.Get<MainScr> ("Main");
		Animator intro = Game.Get<Animator> ("animObj");
		Game.Do ("wait 0.25");
		// The blink: closeeyes is shown 0.25 seconds into the menu, and babycl is back 0.5 seconds
		// later.
		Assert.True (menu.closeeyes.activeSelf);
		Assert.False (menu.babycl.activeSelf);
		Game.Do ("wait 0.5");
		Assert.False (menu.closeeyes.activeSelf);
		Assert.True (menu.babycl.activeSelf);
		Game.Do ("wait 1.5");
		AssertAt ("sponge", -0.8f, 1.7f);
		Assert.True (intro.enabled);
		// While the intro animator runs, the play button's collider is off. Play becomes clickable
		// only once the intro ends, about 2.5 seconds later.
		Assert.False (Game.Get<BoxCollider> ("play").enabled);
		Game.Do ("wait 2.5");
		Assert.False (intro.enabled);
		Assert.True (Game.Find ("b2").transform.localPosition.x < 5f);
		AssertAt ("sound", -7.5f, -4f);
		AssertAt ("rateus", -5.9f, -4f);
		AssertAt ("adfree", 7.5f, -4f);
		AssertAt ("logo", 0f, 5f);
		Assert.NotEqual (1f, Game.Find ("adfree").transform.localScale.x);
		Assert.NotEqual (0f, Game.Find ("logo").transform.eulerAngles.z);
		Assert.True (Game.Get<BoxCollider> ("play").enabled);
		// Clip names are matched as ranges rather than single names: move1 to move7 here, then
		// click1 to click8 and 1 to 19 further down.
		Assert.Matches ("^Sound/move[1-7]$", Game.Get<AudioSource> ("moveclick").clip.name);
		Game.Do ("wait 3.5");
		Assert.True (Game.Get<SpriteRenderer> ("soapbubble").color.a <= 0.01f);
		Game.Do ("wait 1.5");
		Assert.True (Game.Find ("sponge").transform.localPosition.x > -7f);
		Game.Do ("click rateus", "click adfree");
		Assert.True (Game.Get<ParticleSystem> ("ratePar").isPlaying);
		Assert.True (Game.Get<ParticleSystem> ("addPar").isPlaying);
		Assert.Matches ("^Sound/click[1-8]$", Game.Get<AudioSource> ("Sndclick").clip.name);
		Assert.True (Game.Get<AudioSource> ("Sndclick").isPlaying);
		MainScr.apriciationSounds ();
		Assert.Matches ("^Sound/([1-9]|1[0-9])$", Game.Get<AudioSource> ("AppSnd").clip.name);
		Game.Do ("click play", "wait 0.45");
		// Play loads the grid between 0.45 and 0.55 seconds after the click, not at once.
		Assert.Equal (0, Loads (2));
		Game.Do ("wait 0.1");
		Assert.Equal (1, Loads (2));
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes () {
		Game.Start ();
		Game.Do ("wait 6", "click sound", "wait 0.6");
		Assert.Contains ("sound Vol 0", Host.Log);
		Assert.Equal (0f, AudioListener.volume);
		Assert.Equal ("off", Game.Get<SpriteRenderer> ("sound").sprite.name);
		// itemNumber, the value the button sends with its message, is 6 while muted and 2 while
		// sound is on.
		Assert.Equal (6, Game.Get<tk2dButton> ("sound").itemNumber);
		Game.Do ("click sound", "wait 0.6");
		Assert.Contains ("sound Vol 1", Host.Log);
		Assert.Equal (1f, AudioListener.volume);
		Assert.Equal ("on", Game.Get<SpriteRenderer> ("sound").sprite.name);
		Assert.Equal (2, Game.Get<tk2dButton> ("sound").itemNumber);
	}

	[Fact]
	public void LevelGridChoosesTheModeAndOpensALevel () {
		Game.ToLevelGrid ();
		// On the grid, double has scaled in to 1 before any mode is picked.
		Assert.Equal (1f, Game.Find ("double").transform.localScale.x, 3);
		Assert.Matches ("^Sound/effect([1-9]|10)$", Game.Get<AudioSource> ("effclick").clip.name);
		Game.Do ("click single", "wait 3");
		Assert.Equal (1, PlayerPrefs.GetInt ("baby"));
		// The single button's sprite name ends with the value of the gender1 preference.
		Assert.Equal ("singlesel" + PlayerPrefs.GetInt ("gender1"), Game.Get<SpriteRenderer> ("single").sprite.name);
		Assert.Equal (1f, Game.Find ("Grid").transform.localScale.x, 3);
		Assert.True (Game.Get<ParticleSystem> ("Gud3").isPlaying);
		Assert.False (Game.Get<tk2dButton> ("scene4").enabled);
		Game.Do ("click scene3", "wait 0.9");
		// A level click loads its scene between 0.9 and 1.0 seconds later.
		Assert.Equal (0, Loads (3));
		Game.Do ("wait 0.1");
		Assert.Equal (1, Loads (3));
	}

	[Fact]
	public void DoubleModeIsChosenOnceTheButtonsHaveScaledIn () {
		Game.ToLevelGrid ();
		Game.Do ("click double", "wait 3");
		Assert.Equal (2, PlayerPrefs.GetInt ("baby"));
		Assert.True (Game.Get<ParticleSystem> ("2Par").isPlaying);
	}

	[Fact]
	public void HomeButtonReturnsToTheMenu () {
		Game.ToLevelGrid ();
		Game.Do ("click home");
		Assert.Equal (2, Loads (1));
		Assert.NotNull (Game.Find ("Main"));
	}

	[Fact]
	public void ComingBackFromALevelOpensTheGridAtOnce () {
		Game.ToLevelGrid ();
		Game.Do ("click single", "wait 3", "click scene3", "wait 1");
		PlayerPrefs.SetInt ("unlock1", 4);
		SceneManager.LoadScene (2);
		Game.Do ("wait 1.1");
		Assert.Equal (1f, Game.Find ("Grid").transform.localScale.x, 3);
		// Loading build 2 straight from a level skips the mode choice. After 1.1 seconds the grid
		// is at full scale, single stays at scale 0, and the unlock set meanwhile has opened
		// scene4.
		Assert.NotNull (Game.Find ("adcall"));
		Assert.True (Game.Get<tk2dButton> ("scene4").enabled);
		Assert.True (Game.Get<BoxCollider> ("scene4").enabled);
		Assert.True (Game.Get<ParticleSystem> ("Gud4").isPlaying);
		Assert.Equal (0f, Game.Find ("single").transform.localScale.x);
	}

	/// <summary>Picks the single mode with the given unlock value and returns the level buttons that can be clicked.</summary>
	static int[] OpenLevels (int unlock, bool removeAds) {
		Game.ToLevelGrid ();
		PlayerPrefs.SetInt ("unlock1", unlock);
		if (removeAds) {
			PlayerPrefs.SetInt ("RemoveAds", 1);
		}
		Game.Do ("click single", "wait 3");
		// Range(3, 4) yields 3, 4, 5 and 6. A level counts as open only when both its button and
		// its collider are enabled.
		return Enumerable.Range (3, 4).Where (i => Game.Get<tk2dButton> ("scene" + i).enabled && Game.Get<BoxCollider> ("scene" + i).enabled).ToArray ();
	}

	[Fact]
	public void UnlockValueOpensTheLevelsUpToIt () {
		Assert.Equal (new[] { 3, 4, 5 }, OpenLevels (5, false));
		Assert.True (Game.Get<ParticleSystem> ("Gud5").isPlaying);
		// The first child is hidden on an open level (scene5 at unlock 5) and shown on a closed
		// one (scene6).
		Assert.False (Game.Find ("scene5").transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Game.Find ("scene6").transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal (new[] { 3 }, OpenLevels (0, false));
		// Unlock 0 still opens level 3, and RemoveAds opens all four levels whatever the unlock.
		Assert.Equal (new[] { 3, 4, 5, 6 }, OpenLevels (0, true));
	}

	static void StartLevel (int level, bool removeAds) {
		// Unlock 6 opens every level, so any of levels 3 to 6 can be started.
		OpenLevels (6, removeAds);
		Game.Do ("click scene" + level, "wait 1.1");
	}

	[Fact]
	public void LevelsFiveAndSixGoThroughTheLoadingSceneUnlessAdsAreRemoved () {
		StartLevel (5, false);
		// Level 5 goes through the loading scene, build 7, which holds NewbornCare as the scene to
		// load. Level 4, and level 6 with RemoveAds, load directly.
		Assert.Equal (new[] { "scene 7 loaded", "scene 5 loaded" }, Host.Log.Where (line => line.StartsWith ("scene")).TakeLast (2));
		Assert.Equal ("NewbornCare", DProjectManager.loadSceneName);
		StartLevel (4, false);
		Assert.Equal (0, Loads (7));
		Assert.Equal (1, Loads (4));
		StartLevel (6, true);
		Assert.Equal (0, Loads (7));
		Assert.Equal (1, Loads (6));
	}
}
