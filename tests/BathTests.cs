// Build index 6: the bath.
using System.Linq;
using UnityEngine;
using Xunit;

public class BathTests {
	static babyCare bath;

	static void OpenBath (int babies) {
		// OpenLevel sets unlock1 to 6 before the level opens. The later check that unlock1 is
		// still 6 therefore shows that the next button keeps the value; it does not show that it
		// raised it.
		Game.OpenLevel (6, babies);
		Game.Do ("wait 2.2");
		bath = Game.Get<babyCare> ("bath");
	}

	static float Alpha (string name) => Game.Get<SpriteRenderer> (name).color.a;

	/// <summary>
	/// Clicks the soap tool and then cell grid_1, waiting for each to settle. The drags and rubs
	/// that follow act on the soap1 object.
	/// </summary>
	static void PickSoap () => Game.Do ("click soap", "wait 1.3", "click grid_1", "wait 2");

	/// <summary>After the soap: shower, shampoo and sponge, shower, sheet and pacifier.</summary>
	static void FinishBath () {
		Game.Do ("click shower", "wait 1.3", "click shower1", "wait 9");
		// The shower must have faded bubble2 out. The 0.01 and 0.99 thresholds leave room for
		// fades that stop just short of 0 or 1.
		Assert.True (Alpha ("bubble2") <= 0.01f);
		Game.Do ("click shampoo", "wait 1.6", "drag shampoo1 1.5 4.5", "wait 1.2", "click shampoo1", "wait 7");
		// Once the shampoo drop has fallen, it must be reparented under bg.
		Assert.Equal ("bg", Game.Find ("shamdrop").transform.parent.name);
		Game.Do ("rub shampoohand 0 5 340");
		// Right after the rub, one MoveshampooHandBack is running. The 2.2 second wait lets it
		// finish before the lather is checked.
		Assert.Equal (1, Host.Running ("MoveshampooHandBack"));
		Game.Do ("wait 2.2");
		Assert.True (Alpha ("lather1") >= 0.99f);
		Game.Do ("click shower", "wait 1.3", "click shower1", "wait 9");
		Assert.True (Alpha ("lather1") <= 0.01f);
		Game.Do ("click sheet", "wait 1.3", "click grid2_2", "wait 2", "drag sheet1 0.6 1.4", "wait 1.5", "click sheet2", "wait 1.5");
		Assert.Equal ("sheets1", Game.Get<SpriteRenderer> ("foldsh").sprite.name);
		Assert.True (Game.Get<SpriteRenderer> ("foldsh").enabled);
		Game.Do ("click chusni", "wait 1.3", "click grid3_3", "wait 2", "drag chusni1 0.6 2.3", "wait 2.5");
		Assert.True (Game.Get<SpriteRenderer> ("chusni2").enabled);
	}

	[Fact]
	public void BathPlaysThroughForOneBabyAndKeepsTheUnlock () {
		OpenBath (1);
		PickSoap ();
		// The two drags reach bubbles that the rub alone leaves uncounted.
		// SoapStepEndsOnlyWhenEveryBubbleWasTouched shows the rub counts only one or two of the
		// three.
		Game.Do ("drag soap1 -0.8 1.5", "drag soap1 0.8 1.5", "rub soap1 0 3.5 340", "wait 0.5");
		Assert.True (Alpha ("bubble2") >= 0.99f);
		FinishBath ();
		Assert.True (Game.Get<ParticleSystem> ("SceneComp").isPlaying);
		// A y of 5.52, to two decimals, shows the next button has slid in after the level ended.
		Assert.Equal (5.52f, Game.Find ("nextbtn").transform.localPosition.y, 2);
		Game.Do ("click nextbtn");
		Assert.Equal (6, PlayerPrefs.GetInt ("unlock1"));
		Assert.Equal ("scene 2 loaded", Host.Log.Last ());
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}

	[Fact]
	public void SoapStepEndsOnlyWhenEveryBubbleWasTouched () {
		OpenBath (1);
		PickSoap ();
		// The rub fills bubble2 but counts only one or two bubbles. So soap1 keeps its Drag1 and
		// the shower stays disabled.
		Game.Do ("rub soap1 0 3.5 400", "wait 0.5");
		Assert.True (Alpha ("bubble2") >= 0.99f);
		Assert.InRange (GameManager.Instance.noOfBubbles, 1, 2);
		Assert.NotNull (Game.Get<Drag1> ("soap1"));
		Assert.False (Game.Get<tk2dButton> ("shower").enabled);
		Game.Do ("drag soap1 -0.8 1.5", "drag soap1 0.8 1.5");
		// Touching the last bubble starts ActiveShowerbutton. Half a second later the count is 3,
		// Drag1 is gone and the shower is enabled.
		Assert.Equal (1, Host.Running ("ActiveShowerbutton"));
		Game.Do ("wait 0.5");
		Assert.Equal (3, GameManager.Instance.noOfBubbles);
		Assert.Null (Game.Get<Drag1> ("soap1"));
		Assert.True (Game.Get<tk2dButton> ("shower").enabled);
	}

	[Fact]
	public void WithTwoBabiesTheSecondIsBathedBeforeTheLevelEnds () {
		OpenBath (2);
		PickSoap ();
		Game.Do ("drag soap1 -0.8 1.5", "drag soap1 0.8 1.5", "rub soap1 0 3.5 340", "wait 0.5");
		FinishBath ();
		// With two babies, the finished first bath plays no SceneComp particles. Three seconds
		// later b2 has replaced b1, and bubble2 is hidden again for the second bath.
		Assert.False (Game.Get<ParticleSystem> ("SceneComp").isPlaying);
		Game.Do ("wait 3");
		Assert.False (bath.b1.activeSelf);
		Assert.True (bath.b2.activeSelf);
		Assert.False (Game.Get<SpriteRenderer> ("bubble2").enabled);
		PickSoap ();
		Game.Do ("drag soap1 -0.8 1.5", "drag soap1 0.8 1.5", "rub soap1 0 3.5 340", "wait 0.5");
		FinishBath ();
		Assert.Equal ("closelips", Game.Get<SpriteRenderer> ("exp3").sprite.name);
		Assert.True (Game.Get<ParticleSystem> ("SceneComp").isPlaying);
		Game.Do ("click nextbtn");
		Assert.Equal (6, PlayerPrefs.GetInt ("unlock2"));
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:"));
	}
}
