// Build index 4: the caesarean surgery.
using System.Linq;
using UnityEngine;
using Xunit;

public class SurgeryTests {
	/// <summary>
	/// Set by OpenSurgery. The tests read its babyies, toplayer and stitchlayer objects.
	/// </summary>
	static SurguryS surgery;

	static void OpenSurgery (int babies) {
		Game.OpenLevel (4, babies);
		Game.Do ("wait 1");
		surgery = Game.Get<SurguryS> ("Sur");
	}

	static float Alpha (string name) => Game.Get<SpriteRenderer> (name).color.a;

	/// <summary>From the gel to the laser, after which the hands push the layers open.</summary>
	static void OpenBelly () {
		Game.Do ("click tube", "wait 1.2", "click grid_2", "wait 2", "drag tube3 0 1.6", "wait 0.3", "click tube3", "wait 5.5");
		// Here the gel tube's wave effect is set on Y, whereas the checkup and newborn tubes use
		// _OffsetX.
		Assert.Equal (20f, Game.Get<_2dxFX_Wave> ("tube3")._OffsetY);
		Game.Do ("rub gelhand 0 0.5 520", "wait 2.2");
		// ct2 at 4 and baby1 above 0.3 alpha show the gel rub has finished.
		Assert.Equal (4, GameManager.Instance.ct2);
		Assert.True (Alpha ("baby1") > 0.3f);
		Game.Do ("drag baby1_1 -1.5 -1");
		// Dragging baby1_1 sets its angle to 89 degrees before any wait.
		Assert.Equal (89f, Game.Find ("baby1_1").transform.eulerAngles.z, 3);
		Game.Do ("wait 4", "click tissuebox", "wait 1.1", "rub tissue2 0 0 350", "wait 2.2");
		Assert.True (Alpha ("gel4") <= 0.01f);
		Game.Do ("click cottonball", "wait 2.2", "drag cottonb2 -2 0", "wait 6.2", "rub cottonb2 0 -2.1 220", "wait 1.5");
		Assert.True (Game.Get<tk2dButton> ("marker").enabled);
		Game.Do ("click marker", "wait 1.2", "click grid2_1", "wait 2", "drag marker1 0 0", "wait 1.5", "drag marker1 3 0.46", "wait 2.5");
		// marker1 and lasertool are each gone once their step is done, so the null checks mark the
		// end of each step.
		Assert.Null (Game.Find ("marker1"));
		Game.Do ("click cutter", "wait 1.2", "click grid3_1", "wait 2", "drag cutter1 1 -0.5", "wait 1.5", "drag cutter1 -3 -1.7", "wait 6.5");
		// The cutter's two drags must leave toplayer active and the laser button enabled for the
		// step after.
		Assert.True (surgery.toplayer.activeSelf);
		Assert.True (Game.Get<tk2dButton> ("laser").enabled);
		Game.Do ("click laser", "wait 1.2", "drag lasertool 1.5 -1.5", "wait 1.5", "drag lasertool 0 -1.96", "wait 5");
		Assert.Null (Game.Find ("lasertool"));
	}

	static void Push (int times) {
		for (int i = 0; i < times; i++) {
			// Each click on lefthand1 is one push, and the 1.2 second wait lets it play before the
			// next one.
			Game.Do ("click lefthand1", "wait 1.2");
		}
	}

	/// <summary>
	/// Only x changes between calls: -1.2 leaves stitchno at 6, while -2.5 reaches 7, which ends
	/// the stitching.
	/// </summary>
	static void Stitch (float x) => Game.Do ("drag stMachine " + x + " -2.45 60");

	[Fact]
	public void SurgeryPlaysThroughForOneBabyAndUnlocksNewbornCare () {
		OpenSurgery (1);
		OpenBelly ();
		Push (8);
		// Eight pushes show layers8 on innerLayer. The ninth frees the baby, and 12 seconds later
		// the baby is gone and stitchlayer shows.
		Assert.Equal ("layers8", Game.Get<SpriteRenderer> ("innerLayer").sprite.name);
		Push (1);
		Game.Do ("wait 12");
		Assert.False (surgery.babyies[0].activeSelf);
		Assert.True (surgery.stitchlayer.activeSelf);
		Game.Do ("click stitchMac", "wait 1.2");
		Stitch (-2.5f);
		Assert.Equal (7, GameManager.Instance.stitchno);
		Game.Do ("wait 2.5", "click spray", "wait 1.2", "click grid4_1", "wait 2", "rub spraybottle 0 -0.6 120", "wait 2.5");
		Assert.True (Game.Get<tk2dButton> ("bandage").enabled);
		Game.Do ("click bandage", "wait 1.2", "drag band11 1 -0.5", "wait 1.5", "drag band11 -3 -0.74", "wait 3.5");
		Assert.False (surgery.stitchlayer.activeSelf);
		Assert.Equal (5.52f, Game.Find ("nextbtn").transform.localPosition.y, 2);
		Game.Do ("click nextbtn");
		// Build 4's next button raises unlock1 to 5, which opens the newborn care.
		Assert.Equal (5, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void TwoBabiesAreLiftedOutBeforeTheBellyCloses () {
		OpenSurgery (2);
		OpenBelly ();
		Push (9);
		Game.Do ("wait 3.8");
		// With two babies, nine pushes free only the first baby within 3.8 seconds. One more push
		// is needed for the second before stitchlayer appears.
		Assert.False (surgery.babyies[0].activeSelf);
		Assert.True (surgery.babyies[1].activeSelf);
		Assert.False (surgery.stitchlayer.activeSelf);
		Push (1);
		Game.Do ("wait 12");
		Assert.False (surgery.babyies[1].activeSelf);
		Assert.True (surgery.stitchlayer.activeSelf);
		Assert.True (Game.Get<tk2dButton> ("stitchMac").enabled);
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void StitchingEndsOnTheSeventhStitch () {
		OpenSurgery (1);
		OpenBelly ();
		Push (9);
		Game.Do ("wait 12", "click stitchMac", "wait 1.2");
		Stitch (-1.2f);
		Game.Do ("wait 1.2");
		Assert.Equal (6, GameManager.Instance.stitchno);
		Assert.NotNull (Game.Get<Drag> ("stMachine"));
		// At six stitches the Drag on stMachine stays and spray is disabled. The seventh stitch
		// removes the Drag and enables spray.
		Assert.False (Game.Get<tk2dButton> ("spray").enabled);
		Stitch (-2.5f);
		Game.Do ("wait 1.2");
		Assert.Equal (7, GameManager.Instance.stitchno);
		Assert.Null (Game.Get<Drag> ("stMachine"));
		Assert.True (Game.Get<tk2dButton> ("spray").enabled);
	}

	[Fact]
	public void NextNeverLowersTheUnlockAndBackReturnsToTheGrid () {
		OpenSurgery (1);
		// With unlock1 at 6, next leaves it at 6 rather than setting it to 5.
		PlayerPrefs.SetInt ("unlock1", 6);
		Game.Do ("click nextbtn");
		Assert.Equal (6, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Game.Do ("wait 1.1", "click scene4", "wait 1.1", "click back");
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
	}
}
