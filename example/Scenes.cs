// The set-up of each build index: what a Unity scene file would hold, reduced to the objects,
// components and inspector values that the scripts look up, with blank placeholder art.
using System.Linq;
using sp;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	/// <summary>
	/// Position in this array is the build index each name is registered under.
	/// </summary>
	public static readonly string[] Names = { "Splash", "Menu", "LevelGrid", "Checkup", "Surgery", "NewbornCare", "Bath", "Loading" };

	/// <summary>
	/// Each build index gets its name and the method that builds its objects; Program calls this
	/// before Host.LoadScene(0).
	/// </summary>
	public static void Register () {
		Host.Register (0, Names[0], Splash);
		Host.Register (1, Names[1], Menu);
		Host.Register (2, Names[2], LevelGrid);
		Host.Register (3, Names[3], CheckupLevel);
		Host.Register (4, Names[4], SurgeryLevel);
		Host.Register (5, Names[5], NewbornCareLevel);
		Host.Register (6, Names[6], BathLevel);
		Host.Register (7, Names[7], Loading);
	}

	static void Splash () {
		Picture ("splash").AddComponent<splashScr> ();
		GameObject bgSound = Make ("BgSound");
		bgSound.AddComponent<BgSoundScript> ();
		// Four named AudioSource players become children of BgSound.
		foreach (string player in new[] { "AppSnd", "Sndclick", "effclick", "moveclick" }) {
			Make (player, bgSound).AddComponent<AudioSource> ();
		}
	}

	static void Menu () {
		GameObject main = Make ("Main");
		MainScr menu = main.AddComponent<MainScr> ();
		menu.closeeyes = Picture ("closeeyes", null, 0.5f, 0.5f);
		menu.babycl = Picture ("babycl", null, 0.5f, 0.5f);
		menu.on = Art ("on");
		menu.off = Art ("off");
		Picture ("b2", null, 7.79f, -2.5f);
		Picture ("sponge", null, -7.32f, -0.06f);
		Picture ("soapbubble", null, -0.8f, 2.5f);
		GameObject animObj = Make ("animObj");
		Animator animator = animObj.AddComponent<Animator> ();
		// The Animator starts disabled; its two-second clip length and its event name only matter
		// once something enables it.
		animator.enabled = false;
		animator.clipLength = 2f;
		animator.eventName = "MainAnimEnd";
		animObj.AddComponent<AnimationEvent> ();
		// The item number (2 to 5) is what btnsfunc receives, so it tells the four menu buttons
		// apart; the sound button starts on the on sprite.
		Slider (Button ("sound", main, "btnsfunc", 2, null, -7.5f, -7f), -7.5f, -4f).GetComponent<SpriteRenderer> ().sprite = menu.on;
		Slider (Button ("rateus", main, "btnsfunc", 4, null, -5.9f, -7f), -5.9f, -4f);
		Slider (Button ("adfree", main, "btnsfunc", 5, null, 7.5f, -7f), 7.5f, -4f);
		GameObject play = Slider (Button ("play", main, "btnsfunc", 3, null, 0f, -7f), 0f, -2.5f);
		// Zero scale and a disabled collider keep Play hidden and unpressable until something
		// restores both.
		play.transform.localScale = Vector3.zero;
		play.GetComponent<BoxCollider> ().enabled = false;
		Picture ("logo", null, 0f, 9f);
		Sounds ("logoS");
		Particles ("soundPar", "playPar", "ratePar", "addPar");
		GameObject promotionImage = Make ("promotionImage", null, 7.5f, 3.5f);
		promotionImage.AddComponent<Image> ().sprite = Art ("promotionImage");
		Make ("moregames").AddComponent<MoreGamesForMenu> ().promotionImage = promotionImage;
		GameObject shine = Picture ("shine", promotionImage);
		shine.AddComponent<AudioSource> ();
		shine.AddComponent<Toggle_Sprite> ().spritesToToggle = Arts ("spritesToToggle", 2);
	}

	static void LevelGrid () {
		GameObject select = Make ("Select");
		Select1 grid = select.AddComponent<Select1> ();
		grid.eye1 = Picture ("eye1");
		grid.eye2 = Picture ("eye2");
		grid.eye3 = Picture ("eye3");
		grid.adcall = Make ("adcall");
		grid.adcall.SetActive (false);
		grid.Grid = Make ("Grid");
		grid.Grid.transform.localScale = Vector3.zero;
		grid.videoad = Make ("videoad");
		grid.videoad.AddComponent<BoxCollider> ().enabled = false;
		grid.singlesel = new[] { Art ("singlesel0"), Art ("singlesel1") };
		// Take(7) leaves out Loading, so mySceneName holds build indices 0 to 6.
		grid.mySceneName = Names.Take (7).ToArray ();
		Button ("single", select, "selectbaby", 1, null, -3f, 0f).transform.localScale = Vector3.zero;
		Button ("double", select, "selectbaby", 2, null, 3f, 0f).transform.localScale = Vector3.zero;
		Button ("home", select, "Home", 0, null, -8f, 4.5f);
		Picture ("bg");
		// Level 3 is open from the start; the others show their lock (child 0) until unlocked.
		for (int i = 3; i <= 6; i++) {
			// The item number is the build index sent with LoadScene1; x = 3i - 13.5 places the
			// levels at -4.5, -1.5, 1.5 and 4.5 inside Grid, which starts at zero scale.
			GameObject level = Button ("scene" + i, select, "LoadScene1", i, grid.Grid, 3f * i - 13.5f, 0f);
			if (i > 3) {
				// Both the button and its collider are off, so a locked level cannot be pressed;
				// the lock picture becomes its child 0.
				level.GetComponent<tk2dButton> ().enabled = false;
				level.GetComponent<BoxCollider> ().enabled = false;
				Picture ("lock", level);
			}
		}
		Particles ("Gud3", "Gud4", "Gud5", "Gud6", "1Par", "2Par", "homePar");
		Sounds ("particle1");
		GameObject banners = Make ("moregamesbanner");
		MoreGamesBanner banner = banners.AddComponent<MoreGamesBanner> ();
		banner.ResolutionTypeName = ResolutionType.LandScape;
		GameObject bottomBanner = Make ("bottomBanner", null, 0f, -4.5f);
		bottomBanner.AddComponent<BoxCollider> ();
		tk2dButton bannerButton = bottomBanner.AddComponent<tk2dButton> ();
		// The bottom banner's button sends Clicked to the moregamesbanner object.
		bannerButton.targetObject = banners;
		bannerButton.messageName = "Clicked";
		banner.bottomBannerImage = bottomBanner.AddComponent<Image> ();
		banner.dialogBannerImage = Make ("dialogBanner", null, 0f, 2f).AddComponent<Image> ();
		Make ("Check Links").AddComponent<CheckLink> ();
	}

	static void Loading () {
		Make ("DProjectManager").AddComponent<DProjectManager> ();
	}

	/// <summary>
	/// Scale is reset to one only when parented, and position is set after parenting, so x and y
	/// are local to the parent; z is always 0.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, float x = 0f, float y = 0f) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.transform.localScale = Vector3.one;
		}
		go.transform.localPosition = new Vector3 (x, y);
		return go;
	}

	/// <summary>
	/// A Sprite carrying only its name, so Show reports which art an object holds.
	/// </summary>
	static Sprite Art (string name) => new Sprite { name = name };

	/// <summary>Placeholder sprites named after their field and index, e.g. thermom3.</summary>
	static Sprite[] Arts (string field, int count) => Enumerable.Range (0, count).Select (i => Art (field + i)).ToArray ();

	/// <summary>
	/// Each picture's sprite is named after the object itself.
	/// </summary>
	static GameObject Picture (string name, GameObject parent = null, float x = 0f, float y = 0f) {
		GameObject go = Make (name, parent, x, y);
		go.AddComponent<SpriteRenderer> ().sprite = Art (name);
		return go;
	}

	/// <summary>
	/// The BoxCollider is what a press hits; Tool and Cell build on this and then disable the
	/// button or the collider to keep it idle.
	/// </summary>
	static GameObject Button (string name, GameObject target, string message, int item, GameObject parent = null, float x = 0f, float y = 0f) {
		GameObject go = Picture (name, parent, x, y);
		go.AddComponent<BoxCollider> ();
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		button.itemNumber = item;
		return go;
	}

	/// <summary>A menu button that MoveBtns slides to pos once MainScr enables it.</summary>
	static GameObject Slider (GameObject button, float x, float y) {
		MoveBtns move = button.AddComponent<MoveBtns> ();
		move.pos = new Vector3 (x, y);
		move.enabled = false;
		return button;
	}

	/// <summary>
	/// Each name becomes a top-level object, so scripts can find these effects by name.
	/// </summary>
	static void Particles (params string[] names) {
		foreach (string name in names) {
			Make (name).AddComponent<ParticleSystem> ();
		}
	}

	static void Sounds (params string[] names) {
		foreach (string name in names) {
			Make (name).AddComponent<AudioSource> ();
		}
	}
}
