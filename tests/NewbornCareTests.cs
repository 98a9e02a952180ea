// Build index 5: the newborn care.
using System.Linq;
using UnityEngine;
using Xunit;

public class NewbornCareTests {
	static babyCleaning care;

	static void OpenNewbornCare (int babies) {
		Game.OpenLevel (5, babies);
		Game.Do ("wait 3.5");
		care = Game.Get<babyCleaning> ("babyClean");
	}

	/// <summary>Clamps and cuts the cord, gels and wipes the baby at pos1, and bandages it with the picked bandage.</summary>
	static void CareForBaby (int bandage) {
		// Dropping cordclamp at this spot must make cordtool visible within 0.7 seconds.
		Game.Do ("drag cordclamp 0.34 -1.78", "wait 0.7");
		Assert.True (Game.Get<SpriteRenderer> ("cordtool").enabled);
		Game.Do ("drag scissor 0.3 2.2", "wait 6", "click tube", "wait 1.2", "click grid_1", "wait 2", "drag tube3 0.4 -1.5", "wait 1.5", "click tube3", "wait 4.5");
		// An _OffsetX of 20 shows the wave effect was set on tube3 once it was clicked.
		Assert.Equal (20f, Game.Get<_2dxFX_Wave> ("tube3")._OffsetX);
		Game.Do ("click tiss", "wait 1.2", "rub tissue 0.3 -1.5 350", "wait 1.5");
		Assert.True (Game.Get<SpriteRenderer> ("gel").color.a <= 0.01f);
		// The bandage comes from cell grid2_{bandage}. The band sprite is named bands2 followed by
		// bandage minus one, so 2 gives bands21 and 4 gives bands23.
		Game.Do ("click band", "wait 1.2", "click grid2_" + bandage, "wait 2", "drag bandage1 -0.2 -1.3", "wait 3");
	}

	[Fact]
	public void NewbornCarePlaysThroughForOneBabyAndUnlocksTheBath () {
		OpenNewbornCare (1);
		// dr1 must sit at x -2.7 once the 3.5 second wait after opening has passed.
		Assert.Equal (-2.7f, Game.Find ("dr1").transform.localPosition.x, 2);
		CareForBaby (2);
		// The first baby's cord object, named after b1, must end up under bg once it is cut.
		Assert.Equal ("bg", Game.Find (care.b1.name + "cord").transform.parent.name);
		Assert.Equal ("bands21", Game.Get<SpriteRenderer> ("band1").sprite.name);
		Assert.True (Game.Get<SpriteRenderer> ("band1").enabled);
		Assert.Equal (5.52f, Game.Find ("nextbtn").transform.localPosition.y, 2);
		Game.Do ("click nextbtn");
		Assert.Equal (6, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void WithTwoBabiesTheSecondJumpsToPos1AndGetsItsBandage () {
		OpenNewbornCare (2);
		CareForBaby (2);
		// After the first baby's care, b3 takes pos1 and b1 moves to pos3. No SceneComp particles
		// play until the second baby is done.
		Assert.Equal (care.pos1, care.b3.transform.localPosition);
		Assert.Equal (care.pos3, care.b1.transform.localPosition);
		Assert.False (Game.Get<ParticleSystem> ("SceneComp").isPlaying);
		Game.Do ("wait 0.5");
		CareForBaby (4);
		Assert.Equal ("bands23", Game.Get<SpriteRenderer> ("band3").sprite.name);
		Assert.True (Game.Get<SpriteRenderer> ("band3").enabled);
		Assert.Equal ("bg", Game.Find ("twin2cord").transform.parent.name);
		Assert.True (Game.Get<ParticleSystem> ("SceneComp").isPlaying);
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void BackReturnsToTheGridAndNextNeverLowersTheUnlock () {
		OpenNewbornCare (1);
		Game.Do ("click back");
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Game.Do ("wait 1.1", "click scene5", "wait 1.2");
		PlayerPrefs.SetInt ("unlock1", 7);
		// With unlock1 at 7, next leaves it at 7 rather than lowering it to 6.
		Game.Do ("click nextbtn");
		Assert.Equal (7, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
	}
}
