// The cross-promotion icon of the menu, the banner of the level grid, and the sprite toggler.
using System;
using System.IO;
using System.Linq;
using sp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PromotionTests {
	/// <summary>A PNG on this machine, promoN.png being 10N pixels wide and 5N high.</summary>
	static string Picture (int n) => new Uri (Path.Combine (AppContext.BaseDirectory, "data", $"promo{n}.png")).AbsoluteUri;

	/// <summary>
	/// The tests read this width to tell which promoN picture an Image shows: promo3, for example,
	/// is 30 wide.
	/// </summary>
	static float Width (string name) => Game.Get<Image> (name).overrideSprite.rect.width;

	static void StoreIconKeys () {
		PlayerPrefs.SetString ("CanshowPromotionIcons", "YES");
		// Stores seven pairs of image and store URLs. Even so, the cycle below expects the icon to
		// wrap back to promo1 after promo6.
		for (int n = 1; n <= 7; n++) {
			PlayerPrefs.SetString ("Image" + n + "Url", Picture (n));
			PlayerPrefs.SetString ("Dialog" + n + "BannerStoreUrl", "store/game" + n);
		}
	}

	static void StoreBannerKeys () {
		PlayerPrefs.SetString ("CanShowPromotionBanner", "YES");
		PlayerPrefs.SetString ("SwapBanners", "YES");
		PlayerPrefs.SetString ("Banner1StoreUrl", "store/one");
		PlayerPrefs.SetString ("Banner2StoreUrl", "store/two");
		PlayerPrefs.SetString ("LandScapeBanner1ImageUrl", Picture (1));
		PlayerPrefs.SetString ("LandScapeBanner2ImageUrl", Picture (2));
	}

	[Fact]
	public void MenuIconShowsEachPromotionInTurn () {
		Game.Start ();
		StoreIconKeys ();
		Game.Do ("wait 3.1", "wait 0.5");
		// The first picture shows 0.5 seconds after the menu opens at 3.1 seconds.
		Assert.Equal (10f, Width ("promotionImage"));
		Assert.Equal (5f, Game.Get<Image> ("promotionImage").overrideSprite.rect.height);
		Assert.True (Game.Get<Image> ("promotionImage").sprite != null);
		foreach (int n in new[] { 2, 3, 4, 5, 6, 1 }) {
			Sprite before = Game.Get<Image> ("promotionImage").overrideSprite;
			Game.Do ("wait 12");
			Assert.Equal (10f * n, Width ("promotionImage"));
			// The sprite shown before the change, and its texture, must now compare equal to null,
			// as destroyed Unity objects do.
			Assert.True (before == null && before.texture == null);
		}
	}

	[Fact]
	public void BannerAlternatesItsSlotsUntilTheFifthChangeAndOpensTheShownStore () {
		Game.Start ();
		StoreBannerKeys ();
		Game.ToLevelGridFromHere ();
		Game.Do ("wait 0.5");
		Assert.Equal (10f, Width ("bottomBanner"));
		Assert.Equal (10f, Width ("dialogBanner"));
		Game.Do ("click bottomBanner");
		Assert.Contains ("open store/one", Host.Log);
		// Every 10 seconds the bottom banner swaps between slot 1's picture (10 wide) and slot 2's
		// (20 wide). After the fourth swap here, CanShowPromotionBanner reads NO and CheckNow has
		// been logged.
		foreach (int slot in new[] { 2, 1, 2, 1 }) {
			Sprite before = Game.Get<Image> ("dialogBanner").overrideSprite;
			Game.Do ("wait 10");
			Assert.Equal (10f * slot, Width ("bottomBanner"));
			Assert.True (before == null && before.texture == null);
		}
		Assert.Equal ("NO", PlayerPrefs.GetString ("CanShowPromotionBanner"));
		Assert.Contains ("CheckNow", Host.Log);
		Game.Do ("wait 10");
		// Ten more seconds still leave slot 1's picture on the bottom banner.
		Assert.Equal (10f, Width ("bottomBanner"));
	}

	[Fact]
	public void ToggleSpriteAlternatesItsSpritesAndPlaysItsSound () {
		Game.Start ();
		Game.Do ("wait 3.1", "wait 0.5");
		SpriteRenderer shine = Game.Get<SpriteRenderer> ("shine");
		// shine starts on its own sprite, then alternates between spritesToToggle1 and
		// spritesToToggle0 each second. Its AudioSource is playing only on the 0 sprite.
		Assert.Equal ("shine", shine.sprite.name);
		Game.Do ("wait 1");
		Assert.Equal ("spritesToToggle1", shine.sprite.name);
		Assert.False (Game.Get<AudioSource> ("shine").isPlaying);
		Game.Do ("wait 1");
		Assert.Equal ("spritesToToggle0", shine.sprite.name);
		Assert.True (Game.Get<AudioSource> ("shine").isPlaying);
		Game.Do ("wait 1");
		Assert.Equal ("spritesToToggle1", shine.sprite.name);
	}

	[Fact]
	public void ThisAppsOwnPromotionIsNeverShown () {
		Game.Start ();
		StoreIconKeys ();
		PlayerPrefs.SetString ("Dialog2BannerStoreUrl", AdsIds.appId);
		StoreBannerKeys ();
		PlayerPrefs.SetString ("Banner1StoreUrl", AdsIds.appId);
		Game.Do ("wait 3.1", "wait 12.5");
		// With Dialog2 pointing at this app's id, the icon shows promo7, which is 70 wide, 12.5
		// seconds after the menu opens.
		Assert.Equal (70f, Width ("promotionImage"));
		Game.Do ("wait 6", "click play", "wait 0.6", "wait 0.5");
		// Banner1 points at this app, so the bottom banner keeps slot 2's 20-wide picture through
		// a swap. Clicking it opens store/two.
		Assert.Equal (20f, Width ("bottomBanner"));
		Game.Do ("wait 10");
		Assert.Equal (20f, Width ("bottomBanner"));
		Game.Do ("click bottomBanner");
		Assert.Contains ("open store/two", Host.Log);
	}

	[Fact]
	public void NothingLoadsWithAdsRemovedOrWithoutTheKeys () {
		Game.Start ();
		Game.Do ("wait 3.1", "wait 6", "click play", "wait 0.6", "wait 11");
		// With no stored keys, the bottom banner never gets a sprite.
		Assert.Null (Game.Get<Image> ("bottomBanner").overrideSprite);
		Game.Start ();
		StoreIconKeys ();
		StoreBannerKeys ();
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Game.Do ("wait 3.1", "wait 0.5");
		// With RemoveAds set, the icon keeps its own sprite named promotionImage, the banner stays
		// empty and no WWW line is logged.
		Assert.Equal ("promotionImage", Game.Get<Image> ("promotionImage").overrideSprite.name);
		Game.Do ("wait 6", "click play", "wait 0.6", "wait 11");
		Assert.Null (Game.Get<Image> ("bottomBanner").overrideSprite);
		Assert.DoesNotContain (Host.Log, line => line.StartsWith ("exception:") || line.StartsWith ("WWW"));
	}
}
