/*
 * Runs a scripted, tap-driven operation scene through its stages in a fixed order: gel, scan,
 * tissue, medicine, marking, cutting, laser, lifting the babies out, closing the layers,
 * stitching, spraying and bandaging. Most stages use the same pattern. A coroutine or public
 * method turns off the tapped tool's tk2dButton, moves things with iTween, plays particles and
 * sounds, and then turns on and pulses the next tool's button while placing the looping `hand`
 * pointer. The stages share state through GameManager.Instance fields: `ctr` picks the tool list a
 * grid choice applies to, `babyno` counts babies taken out, and `fg`/`fg3` are flags that Update
 * polls. Objects are looked up by name with GameObject.Find, which only returns active objects, so
 * once a step deactivates or renames an object, later steps cannot find it under that name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SurguryS : MonoBehaviour {

	/// <summary>
	/// Shared pointer sprite that each stage moves to a new local start position and tweens to show
	/// the player where to drag or tap next.
	/// </summary>
	public GameObject hand;
	public GameObject toplayer;
	public GameObject stitchlayer;
	/// <summary>
	/// Indexed by GameManager.Instance.babyno, so it needs at least as many entries as the
	/// PlayerPrefs "baby" count.
	/// </summary>
	public GameObject[] babyies;
	/// <summary>
	/// The grid loops walk indices 0 to 27, so this array must hold at least 28 entries.
	/// </summary>
	public GameObject[] boxcoll;

	/// <summary>
	/// Grid choices are 1-based: selecting item x uses entry x-1 of this array, or of markers,
	/// cutters, sprayz or spraycolors, depending on the current `ctr`.
	/// </summary>
	public Sprite[] tubes;
	public Sprite[] markers;
	public Sprite[] cutters;
	/// <summary>
	/// closeStomach steps through indices 8 down to 0, so at least nine sprites are needed;
	/// laserEnd uses index 0.
	/// </summary>
	public Sprite[] layers;
	/// <summary>
	/// closeStomach shows indices 0 to 4 in turn, so five sprites are needed.
	/// </summary>
	public Sprite[] boderlayers;
	public Sprite[] sprayz;
	/// <summary>
	/// Indexed by the PlayerPrefs "baby" value minus one, so a stored value of 2 selects entry 1.
	/// </summary>
	public Sprite[] rotbaby;
	public Sprite[] babygender;
	/// <summary>
	/// Paired by index with sprayz; the chosen color becomes the spray particles' start color.
	/// </summary>
	public Color32[] spraycolors;
	public Sprite tiss1;
	public Sprite tiss2;
	public Sprite wetCotton;
	public Sprite lay1;

	/// <summary>
	/// Set by ScaleGel; while true, Update advances the wave offsets on "tube3" until they pass
	/// their limit.
	/// </summary>
	bool tubeWaving=false;
	/// <summary>
	/// Holds the ScrollRect that several stage-ending coroutines turn back on.
	/// </summary>
	public GameObject scrollBar;
	/// <summary>
	/// Parent panel of the selection grids; it is shown when a grid opens and hidden once an item
	/// is chosen.
	/// </summary>
	public GameObject gridpanel;
	public static GameObject scroll;
	/// <summary>
	/// Resets the shared GameManager progress fields so that earlier values cannot leak into this
	/// scene, then sets up the baby sprites and starts the first pulse.
	/// </summary>
	void Start () {
		tubeWaving = false;
		GameManager.Instance.babyno = 0;
		GameManager.Instance.spNo = 0;
		GameManager.Instance.stitchno = 0;
		GameManager.Instance.layercount = 0;
		GameManager.Instance.fg = false;
		GameManager.Instance.fg3 = false;
		GameManager.Instance.ct2 = 0;
		// `ctr` starts at 1, so the first grid selection is treated as a tube choice;
		// SelectMarker, SelectCutter and SelectSpray each add one to it before they open their
		// grid.
		GameManager.Instance.ctr = 1;
		GameManager.Instance.ctr2 = 1;


		// With exactly one baby, the first baby object's sprite is replaced by the gendered sprite
		// saved under "gender1".
		if(PlayerPrefs.GetInt("baby")==1)
		{
			babyies[0].GetComponent<SpriteRenderer> ().sprite = babygender [PlayerPrefs.GetInt ("gender1")];
		}
		// Slides the Container to local x 5.7 over one second; MarkerEnd later moves it to -3.5
		// and MoveSprayBack to -6.27.
		iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x", 5.7f, "time", 1.0f, "islocal", true, "easetype",iTween.EaseType.linear));
		// A "baby" value of 0 would make this index -1, so the saved count must be at least 1.
		GameObject.Find ("baby1").GetComponent<SpriteRenderer> ().sprite = rotbaby [PlayerPrefs.GetInt ("baby")-1];
		GameObject.Find ("baby1_1").GetComponent<SpriteRenderer> ().sprite = rotbaby [PlayerPrefs.GetInt ("baby")-1];

		// A ping-pong pulse between scale 1 and 1.2 marks the tube as the first thing to tap;
		// SelectTube resets the scale to 1.
		iTween.ScaleTo(GameObject.Find("tube"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}


	/// <summary>
	/// Opens the first item grid. The button is turned off at once so a second tap cannot restart
	/// the step, and the grid colliders only become clickable after the one-second grow animation.
	/// </summary>
	IEnumerator SelectTube()
	{
		GameObject.Find("tbPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();

		GameObject.Find ("tube").GetComponent<tk2dButton>().enabled=false;
			iTween.ScaleTo(GameObject.Find("tube"),iTween.Hash("scale",new Vector3(1,1,1),"time",0.1f,"easetype",iTween.EaseType.linear));

		gridpanel.SetActive (true);

		iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds();
		yield return new WaitForSeconds (1.0f);
		// Re-enables the collider of each of the first 28 grid entries whose gameObject is not
		// null; selectItem turns them off again as soon as a choice is made.
		for (int z = 0; z < 28; z++) {

			if (boxcoll [z].gameObject!= null) {
				boxcoll [z].GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}


	/// <summary>
	/// Handles a grid choice x (1-based). It records x in GameManager.Instance.ct, plays the "Gud_"
	/// + x particle, turns off every grid collider so no second choice can be made, and then
	/// branches on `ctr` to dress and bring in the matching tool.
	/// </summary>
	IEnumerator selectItem(int x)
	{
		// The chosen number is stored in the shared GameManager so that other components can read
		// it.
		GameManager.Instance.ct = x;
		GameObject.Find ("Gud_" + x).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		for (int z = 0; z < 28; z++) {
			
			if (boxcoll [z].gameObject!= null) {
				boxcoll [z].GetComponent<BoxCollider> ().enabled = false;
			}
		}
		// Example: right after Start, ctr is 1, so choosing x = 3 shows tubes[2] on "tube3"; after
		// SelectMarker raises ctr to 2, the same choice shows markers[2] instead.
		if (GameManager.Instance.ctr == 1) {
			GameObject.Find ("tube3").GetComponent<SpriteRenderer> ().sprite = tubes [x - 1];
			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("tube3"), iTween.Hash ("x", -2.4f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1.0f);
			// The pointer is placed and looped from a fixed local start each time; looptype loop
			// snaps it back to the start after every pass instead of reversing.
			hand.transform.localPosition = new Vector3 (-0.7f, -2.4f);
			hand.SetActive (true);
			iTween.MoveTo (hand, iTween.Hash ("x", 0.9f, "y", 0.1f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		} else if (GameManager.Instance.ctr == 2) {
			
			// The marker branch shows and then hides "grid2" rather than "grid", because
			// SelectMarker opened "grid2".
			GameObject.Find ("marker1").GetComponent<SpriteRenderer> ().sprite = markers[x-1];

			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);

			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("marker1"), iTween.Hash ("x", 2.3f,"y",1.05f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1.0f);
			hand.transform.localPosition=new Vector3(2.89f,-0.41f);
			hand.SetActive (true);

			iTween.MoveTo (hand, iTween.Hash ("x", 1.18f, "y", -1.69f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		} else if (GameManager.Instance.ctr == 3) {
			
			// In the cutter branch, "grid3" is the grid SelectCutter opened.
			GameObject.Find ("cutter1").GetComponent<SpriteRenderer> ().sprite = cutters[x-1];
			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("cutter1"), iTween.Hash ("x", 2.64f,"y",-3.05f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1.0f);
			// This branch guides with the hand's Animator rather than an iTween path, so the
			// sprite renderer and animator are both turned on here.
			hand.GetComponent<SpriteRenderer>().enabled=true;
			hand.transform.localPosition=new Vector3(2.6f,-1.5f);
			hand.SetActive (true);
			hand.GetComponent<Animator>().enabled=true;
		} else if (GameManager.Instance.ctr == 4) {
			
			// In the spray branch, the bottle sprite and the particle start color both come from
			// index x-1, so sprayz and spraycolors must stay paired by index.
			GameObject.Find ("spraybottle").GetComponent<SpriteRenderer> ().sprite = sprayz[x-1];
			GameObject.Find ("spPar").GetComponent<ParticleSystem> ().startColor = spraycolors [x - 1];
			// The shared stitch counter is reset to 0 when the spray is chosen.
			GameManager.Instance.stitchno=0;
			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid4"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("spraybottle"), iTween.Hash ("x", -2.51f,"y",-2.46f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1.0f);
			hand.GetComponent<SpriteRenderer>().enabled=true;
			hand.transform.localPosition=new Vector3(-1.18f,-1.54f);
			hand.SetActive (true);
			// Here the pointer uses ping-pong, so it sweeps back and forth between x -1.18 and
			// 2.27 instead of jumping back.
			iTween.MoveTo (hand, iTween.Hash ("x", 2.27f,"y",-1.54f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
	}
	/// <summary>
	/// After a one-second delay, turns on the Marker_Script_f drawing component of "marker1" and
	/// loops the pointer. It must run before MarkerEnd deactivates "marker1", because after that
	/// GameObject.Find no longer returns it.
	/// </summary>
	IEnumerator ShowInd()
	{
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("marker1").GetComponent<Marker_Script_f> ().enabled = true;
		hand.GetComponent<SpriteRenderer> ().enabled = true;
		// This tween has no "islocal" key, so 2.7 is a world-space x, unlike most of the pointer
		// moves in this class.
		iTween.MoveTo (hand, iTween.Hash ("x", 2.7f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	/// <summary>
	/// Does the same as ShowInd for "cutter1", which must still be active because CutterEnd
	/// deactivates it.
	/// </summary>
	IEnumerator ShowInd2()
	{
		Debug.Log ("showInd2");
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("cutter1").GetComponent<Marker_Script_f> ().enabled = true;
		hand.GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (hand, iTween.Hash ("x", -1.33f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	/// <summary>
	/// Does the same as ShowInd for "lasertool", which laserEnd deactivates later.
	/// </summary>
	IEnumerator ShowInd3()
	{
		Debug.Log ("showInd3");
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("lasertool").GetComponent<Marker_Script_f> ().enabled = true;
		hand.GetComponent<SpriteRenderer> ().enabled = true;

		iTween.MoveTo (hand, iTween.Hash ("x", 0.24f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}
	/// <summary>
	/// Dips the cotton into the medicine twice, the second time swapping in the wet sprite, then
	/// brings it to the working spot and makes it draggable.
	/// </summary>
	IEnumerator dipCotton()
	{
		hand.SetActive (false);
		// Stopping the hand's tweens and animator keeps the earlier guide motion from running on
		// while the hand is hidden.
		iTween.Stop (hand);
		hand.GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", -2.26f, "y", 0.31f, "time", 0.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dipS").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", -2.18f, "y", 0.78f, "time", 0.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", -2.26f, "y", 0.31f, "time", 0.5f,"islocal",true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dipS").GetComponent<AudioSource> ().Play ();
		// The cotton turns wet only on the second dip.
		GameObject.Find ("cottonb2").GetComponent<SpriteRenderer> ().sprite =wetCotton;
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", -2.18f, "y", 0.78f, "time", 0.5f,"islocal",true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.7f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", 2.33f, "y", -1.32f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("cottonb2"), iTween.Hash ("z", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		// The collider is off while the cotton travels, so it cannot be grabbed in mid-move; it is
		// turned back on 0.2 seconds after Drag is added.
		GameObject.Find ("cottonb2").GetComponent<BoxCollider> ().enabled = false;
		MainScr.effectSounds();
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("medicine"), iTween.Hash ("x", -6.72f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		// Sets the second shared stage counter to 2; Start set it to 1.
		GameManager.Instance.ctr2 = 2;
		hand.transform.localPosition=new Vector3(-1.65f,-1.47f);
		hand.SetActive (true);
		iTween.MoveTo (hand, iTween.Hash ("x", 2.24f,"y",-1.47f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// AddComponent adds a new Drag every time it is called, so running this coroutine twice
		// would leave two Drag components on "cottonb2".
		GameObject.Find ("cottonb2").AddComponent<Drag> ();

		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("cottonb2").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("cottonb2"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Gives control back to the tube: it turns its button back on and restarts the animated
	/// pointer at a fixed spot.
	/// </summary>
	IEnumerator ShowHand2()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("tube3").GetComponent<tk2dButton> ().enabled = true;
		hand.SetActive (true);
		hand.transform.localPosition = new Vector3 (0.77f, 0.33f);
		hand.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Starts the two hand animations and turns off their buttons and the hint hands
	/// "hand11"/"hand12". laserEnd, and MoveBabyOut while babies remain, turn those hints back on
	/// for the next push.
	/// </summary>
	public void pushHand()
	{
		GameObject.Find ("lefthand1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("righthand1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("lefthand1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("righthand1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("pushS").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("hand12").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("hand11").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("hand12").GetComponent<Animator> ().enabled = false;
	}
	/// <summary>
	/// Squeezes gel out of the tube. It locks the tube button, starts the Update wave effect, grows
	/// the gel, and then reparents it under "mom".
	/// </summary>
	IEnumerator ScaleGel()
	{
		GameObject.Find ("tube3").GetComponent<tk2dButton> ().enabled = false;
		hand.SetActive (false);
		hand.GetComponent<Animator> ().enabled = false;
		// Update reads this flag to drive the _2dxFX_Wave offsets on "tube3" until they pass 10.
		tubeWaving = true;
		yield return new WaitForSeconds (0.2f);
		iTween.ScaleTo(GameObject.Find("gelintube"),iTween.Hash("scale",new Vector3(1,1,1),"time",1.0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("tubeS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		// Reparenting keeps the gel with "mom" after the tube leaves; the rename that follows
		// means later lookups must use "gel0", because Find("gelintube") will no longer match.
		GameObject.Find ("gelintube").transform.parent = GameObject.Find ("mom").transform;
		GameObject.Find ("gelintube").transform.name = "gel0";
		yield return new WaitForSeconds (1.2f);

		iTween.MoveTo (GameObject.Find ("tube3"), iTween.Hash ("x", 7.99f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);

		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("gelhand"), iTween.Hash ("x", -2.89f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		hand.SetActive (true);
		hand.transform.localPosition = new Vector3 (-1.66f, -1.92f);
		iTween.MoveTo (hand, iTween.Hash ("x", 0.51f, "y", 0.15f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	/// <summary>
	/// Starts the fade of "medl1" through `fg3`, sends the cotton offscreen, and turns on the
	/// marker button as the next step.
	/// </summary>
	IEnumerator moveKnife()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		// With fg3 true, Update lowers the alpha of "medl1" each frame until it reaches 0.01 or
		// less.
		GameManager.Instance.fg3 = true;
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", 8.26f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		MainScr.apriciationSounds();
		GameObject.Find ("marker").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("marker"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Moves the gel hand away, brings in the indicator, and turns on the collider of "baby1_1".
	/// Update then watches that object's rotation whenever `fg` is set.
	/// </summary>
	IEnumerator MovegelHand()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("gelhand"), iTween.Hash ("x", 7.14f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("hand indicater"), iTween.Hash ("x", -3.39f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("hand indicater").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("baby1_1").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Public tap handler for the tissue box: it locks the box button, slides a tissue in and loops
	/// the pointer.
	/// </summary>
	public void tissuedown()
	{
		GameObject.Find("tisPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("tissuebox").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("tissuebox"),iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("tissue2"), iTween.Hash ("x", -2.62f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();

		// The hand is only moved here, not activated, so the pointer shows only if `hand` is
		// already active.
		hand.transform.localPosition = new Vector3 (-0.97f, -3.6f);
		iTween.MoveTo (hand, iTween.Hash ("x", 0.97f, "y", -0.19f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	/// <summary>
	/// Clears the tissue away with a back-easing slide, plays the completion effects and turns on
	/// the cotton ball button.
	/// </summary>
	IEnumerator Movetissue()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("tissue2"), iTween.Hash ("x", -6.57f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("shine2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("shine3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		MainScr.apriciationSounds();
		GameObject.Find ("cottonball").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("cottonball"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Handles the cotton ball tap: after one second it brings the cotton and the medicine into
	/// view together, then pulses the cotton and loops the pointer.
	/// </summary>
	IEnumerator putMedicine()
	{
		GameObject.Find("ctPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("cottonball").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("cottonball"),iTween.Hash("scale",new Vector3(1,1,1),"time",0.2f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("cottonb2"), iTween.Hash ("x", 2.33f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("medicine"), iTween.Hash ("x", -2.33f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		iTween.ScaleTo(GameObject.Find("cottonb2"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		hand.SetActive (true);
		hand.transform.localPosition = new Vector3 (2.89f, -3.16f);
		iTween.MoveTo (hand, iTween.Hash ("x", -1.02f, "y", -3.16f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}


	/// <summary>
	/// Ends the spray step. It stops the spray particles and sound first, so nothing keeps spraying
	/// while the bottle leaves, then moves the view and turns on the bandage button.
	/// </summary>
	IEnumerator MoveSprayBack()
	{
		GameObject.Find ("spPar").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("sprayS").GetComponent<AudioSource> ().Stop ();
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("spraybottle"), iTween.Hash ("x", -8.78f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		// This shorter 0.3-second pan moves the Container to local x -6.27, the last view position
		// set in this class.
		iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x", -6.27f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));

		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		MainScr.apriciationSounds();
		GameObject.Find ("bandage").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("bandage"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));


	}
	/// <summary>
	/// Handles the bandage tap: it slides "band11" in, turns on its collider so it can be dragged,
	/// and starts the animated pointer.
	/// </summary>
	IEnumerator MoveBandage()
	{
		GameObject.Find("banPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("bandage").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("bandage"),iTween.Hash("scale",new Vector3(1,1,1),"time",0.1f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("band11"), iTween.Hash ("x", -2.03f,"y",-2.94f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("band11").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("band11"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		hand.transform.localPosition = new Vector3 (2.6f, -1.4f);
		hand.SetActive (true);
		hand.GetComponent<SpriteRenderer>().enabled=true;
		hand.GetComponent<Animator>().enabled=true;
	}
	/// <summary>
	/// Ends the scene. It hides the stitch layer, puts "bandage12" on sorting order 8 so it draws
	/// above what is beneath, plays the completion effects and slides the next button into view.
	/// </summary>
	IEnumerator bandageEnd()
	{
		stitchlayer.SetActive (false);
		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("bandage12").GetComponent<SpriteRenderer> ().sortingOrder = 8;
		yield return new WaitForSeconds (1.0f);

		GameObject.Find ("SceneComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("acheivement").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("y", 5.52f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
	}

	/// <summary>
	/// Marks the return as coming from gameplay, raises the saved unlock value for the current baby
	/// count to at least 5, and loads scene index 2.
	/// </summary>
	public void next(){
		DProjectManager.isFormGamePlay = true;
		GameObject.Find("nextPar").GetComponent<ParticleSystem>().Play();
		// Example: with "baby" = 2, a stored "unlock2" of 3 becomes 5, while a stored 7 stays 7,
		// so progress is never lowered.
		if (PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")) < 5) {
			PlayerPrefs.SetInt ("unlock" + PlayerPrefs.GetInt ("baby"), 5);
		}
		UnityEngine.SceneManagement.SceneManager.LoadScene (2);
	}
	/// <summary>
	/// Loads the same scene index 2 as `next`, but leaves the unlock value unchanged.
	/// </summary>
	public void back(){
		GameObject.Find("backPar").GetComponent<ParticleSystem>().Play();
		UnityEngine.SceneManagement.SceneManager.LoadScene (2);
	}

	/// <summary>
	/// Does the same as ShowInd for the bandage: it turns on Marker_Script_f on "band11" and loops
	/// the pointer at a world-space x.
	/// </summary>
	IEnumerator ShowInd4()
	{
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("band11").GetComponent<Marker_Script_f> ().enabled = true;
		hand.GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (hand, iTween.Hash ("x", -1.26f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Opens the marker grid. Raising `ctr` first is what makes selectItem treat the next choice as
	/// a marker; the grid colliders wait for the one-second grow.
	/// </summary>
	IEnumerator SelectMarker()
	{
		// Going from 1 to 2 assumes the tube step came first; calling the stage selectors in any
		// other order would shift which array selectItem uses.
		GameManager.Instance.ctr++;
		GameObject.Find("marPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("marker").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("marker"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));

		gridpanel.SetActive (true);
		iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds (1.0f);
		for (int z = 0; z < 28; z++) {

			if (boxcoll [z].gameObject!= null) {
				boxcoll [z].GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}
	/// <summary>
	/// Opens the spray grid; the increment is meant to bring `ctr` to 4, which is selectItem's
	/// spray branch.
	/// </summary>
	IEnumerator SelectSpray()
	{
		GameManager.Instance.ctr++;
		GameObject.Find("sprayPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("spray").GetComponent<tk2dButton> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("spray"),iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo (GameObject.Find ("grid4"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
		gridpanel.SetActive (true);
		MainScr.effectSounds();
		yield return new WaitForSeconds (1.0f);
		for (int z = 0; z < 28; z++) {

			if (boxcoll [z].gameObject!= null) {
				boxcoll [z].GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}
	/// <summary>
	/// Ends the marking step. Removing the mask interaction on "line" leaves the drawn line fully
	/// visible after the marker is hidden, then the view pans and the cutter button is turned on.
	/// </summary>
	IEnumerator MarkerEnd()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("line").GetComponent<SpriteRenderer> ().maskInteraction = SpriteMaskInteraction.None;
		// After this, GameObject.Find("marker1") returns null, so ShowInd and the marker branch of
		// selectItem must already have run.
		GameObject.Find ("marker1").SetActive (false);
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x", -3.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("cutter").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("cutter"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Ends the cutting step: it hides the cutter and the guide line, brings in the two helper
	/// hands, and starts the "cut" animation with its sound.
	/// </summary>
	IEnumerator CutterEnd()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		MainScr.apriciationSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("cutter1").SetActive (false);
		yield return new WaitForSeconds (0.5f);
		// "line" is deactivated only now, after MarkerEnd changed its mask setting, so nothing
		// later can find it by name.
		GameObject.Find ("line").SetActive (false);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("drhand1"), iTween.Hash ("x", 1.61f, "y",-4.71f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("drhand2"), iTween.Hash ("x", 3.11f,"y",0.98f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("cut").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("openstomach").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Ends the laser step. It hides the tool, swaps the inner layer to layers[0], removes "cutt1",
	/// brings in both hands, and then turns on their buttons and hint hands so pushHand can run.
	/// </summary>
	IEnumerator laserEnd()
	{
		scrollBar.GetComponent<ScrollRect> ().enabled = true;
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("lasertool").SetActive (false);
		iTween.ScaleTo(hand,iTween.Hash("scale",new Vector3(1,1,1),"time",0.1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (0.5f);
		// layers[0] is the same sprite that closeStomach's countdown finishes on.
		GameObject.Find ("innerLayer").GetComponent<SpriteRenderer> ().sprite = layers[0];
		GameObject.Find ("cutt1").SetActive (false);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("lefthand1"), iTween.Hash ("x", -3.52f,"y",-0.54f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("righthand1"), iTween.Hash ("x", 3.45f,"y",-0.45f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);

		// The hands only become tappable after both have finished sliding in, two seconds after
		// the first move starts.
		GameObject.Find ("lefthand1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("righthand1").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand12").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand11").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("hand12").GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Opens the cutter grid; the increment is meant to bring `ctr` to 3 for selectItem's cutter
	/// branch.
	/// </summary>
	IEnumerator SelectCutter()
	{
		GameManager.Instance.ctr++;
		GameObject.Find("cutterPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("cutter").GetComponent<tk2dButton> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("cutter"),iTween.Hash("scale",new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1.0f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds();
		gridpanel.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		for (int z = 0; z < 28; z++) {

			if (boxcoll [z].gameObject!= null) {
				boxcoll [z].GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}
	/// <summary>
	/// Shows the first baby and, one second later, turns on and pulses the laser button.
	/// </summary>
	IEnumerator ActiveLaser()
	{
		babyies [0].SetActive (true);
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("laser").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("laser"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Moves the collecting tray in, carries the current baby out with it, and then either gets the
	/// next baby ready or starts closing up. The count comes from PlayerPrefs "baby" and the
	/// position from GameManager.Instance.babyno.
	/// </summary>
	IEnumerator MoveBabyOut()
	{
		iTween.MoveTo (GameObject.Find ("babycollect"), iTween.Hash ("x", 2.2f, "y",-5.64f, "time", 0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (0.5f);

		// The guard only protects the move and the cry sound; the reparenting and deactivation
		// below still index babyies with babyno.
		if (GameManager.Instance.babyno < PlayerPrefs.GetInt("baby")) {
			iTween.MoveTo (babyies [GameManager.Instance.babyno],iTween.Hash ("x", 0.04f, "y",-4.52f, "time", 1.0f,"islocal",true, "easetype", iTween.EaseType.linear));

			GameObject.Find ("babycry").GetComponent<AudioSource> ().Play ();
		}
		yield return new WaitForSeconds (1.1f);

		// Parenting the baby to the tray lets the tray's next move carry it offscreen without a
		// separate tween.
		babyies [GameManager.Instance.babyno].transform.parent = GameObject.Find ("babycollect").transform;
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("babycollect"), iTween.Hash ("x", 9.7f, "y", -5.64f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		MainScr.apriciationSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("babycry").GetComponent<AudioSource> ().Stop ();
		babyies [GameManager.Instance.babyno].SetActive (false);
		// Example with "baby" = 2: the first pass raises babyno from 0 to 1, and since 1 < 2 it
		// shows babyies[1] and turns the hand hints back on; the second pass raises it to 2 and
		// starts closeStomach.
		GameManager.Instance.babyno++;
		if (GameManager.Instance.babyno < PlayerPrefs.GetInt("baby")) {
		babyies [GameManager.Instance.babyno].SetActive (true);
			GameObject.Find ("lefthand1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("righthand1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("hand12").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("hand11").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("hand12").GetComponent<Animator> ().enabled = true;
			
		} else {
			// The coroutine is started by its string name, so renaming closeStomach would stop the
			// closing stage without any compile error.
			StartCoroutine ("closeStomach");
		}
	}

	/// <summary>
	/// Closes the opening in layers. It first sends both hands out, then plays layers 8 down to 0
	/// on "innerLayer" and the five border sprites on "cut", and at the end shows the stitch layer
	/// and turns on the stitch button.
	/// </summary>
	IEnumerator closeStomach()
	{
		yield return new WaitForSeconds (1.0f);
			iTween.MoveTo (GameObject.Find ("lefthand1"), iTween.Hash ("x", -7.76f,"y",-2.86f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("righthand1"), iTween.Hash ("x", 7.89f, "y", -2.71f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);

		// Nine frames 0.3 seconds apart take about 2.7 seconds; index 0 is the last sprite before
		// lay1 replaces it.
		for (int x = 8; x >= 0; x--) {
			GameObject.Find ("innerLayer").GetComponent<SpriteRenderer> ().sprite = layers[x];
			yield return new WaitForSeconds (0.3f);
			// This needs "innerLayer" to have at least one child; repeating it each pass keeps
			// that first child hidden.
			GameObject.Find ("innerLayer").transform.GetChild (0).gameObject.SetActive (false);
		}
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("innerLayer").GetComponent<SpriteRenderer> ().sprite=lay1;
		toplayer.SetActive (false);

		yield return new WaitForSeconds (0.2f);
		// "innerLayer" and "backLayer" are deactivated only after their last use here, because
		// GameObject.Find can no longer find them afterwards.
		GameObject.Find ("innerLayer").SetActive (false);
		GameObject.Find ("backLayer").SetActive (false);
		// Five frames 0.3 seconds apart, indices 0 to 4 of boderlayers.
		for (int x = 0; x < 5; x++) {
			GameObject.Find ("cut").GetComponent<SpriteRenderer> ().sprite = boderlayers[x];
			yield return new WaitForSeconds (0.3f);
		}
		// "cut" is still active up to this point, because CutterEnd only started its animator.
		GameObject.Find ("cut").SetActive (false);
		stitchlayer.SetActive (true);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("stitchMac").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("stitchMac"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Handles the stitching tool tap: it locks the button, slides the machine in, turns on its
	/// collider for dragging, and sweeps the pointer back and forth.
	/// </summary>
	IEnumerator stitching()
	{
		GameObject.Find("stPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("stitchMac").GetComponent<tk2dButton> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("stitchMac"),iTween.Hash("scale",new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));
		
			iTween.MoveTo (GameObject.Find ("stMachine"), iTween.Hash ("x", 2.43f,"y",-2.45f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("stMachine").GetComponent<BoxCollider> ().enabled = true;
		hand.transform.localPosition=new Vector3(-1.08f,-1.62f);
		hand.SetActive (true);
		hand.GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (hand, iTween.Hash ("x", 2.18f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Handles the laser tap: it locks the button, slides the tool in, and loops the pointer along
	/// its guide path.
	/// </summary>
	IEnumerator MoveLaserTool()
	{
		GameObject.Find("laserPar").GetComponent<ParticleSystem>().Play();
		MainScr.ClickSounds();
		GameObject.Find ("laser").GetComponent<tk2dButton> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("laser"),iTween.Hash("scale",new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));
		
			iTween.MoveTo (GameObject.Find ("lasertool"), iTween.Hash ("x", -2.36f,"y",-2.93f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1.0f);
		hand.transform.localPosition=new Vector3(-0.67f,-3.35f);
		hand.SetActive (true);
		hand.GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (hand, iTween.Hash ("x", 1.84f, "y", -1.82f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
	}
	/// <summary>
	/// Runs after Update sees the baby rotated into place: it plays the completion effects, hides
	/// both baby sprites, lifts "ultraMac" away over two seconds, and then enables the tissue box
	/// as the next step.
	/// </summary>
	IEnumerator MoveUltraUp()
	{
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		
		GameObject.Find ("baby1").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("baby1_1").GetComponent<SpriteRenderer> ().enabled = false;

		yield return new WaitForSeconds (0.2f);
		// The two-second wait below matches this tween's duration, so the tissue box only becomes
		// active once the machine is fully gone.
		iTween.MoveTo (GameObject.Find("ultraMac"),iTween.Hash("y",10.02f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.0f);
		iTween.ScaleTo(GameObject.Find("tissuebox"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("tissuebox").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Polls three independent conditions each frame: the tube wave effect, the baby rotation check
	/// and the "medl1" fade.
	/// </summary>
	void Update()
	{
		// The offsets grow by 8 per second until either one reaches 10. Starting from 0, that
		// takes about 1.25 seconds.
		if (tubeWaving) {
			if (GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX < 10 && GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY < 10) {
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX += Time.deltaTime * 8;
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY += Time.deltaTime * 8;
			} else {
				// Once the limit is crossed, both offsets jump to 20 and the flag clears, so this
				// branch runs only once per ScaleGel.
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX = 20;
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY = 20;
				tubeWaving = false;
			}
		}

		// Nothing in this class sets `fg` to true; Start clears it, and this check clears it again
		// after a match.
		if (GameManager.Instance.fg) {

			// eulerAngles.z is read in the 0–360 range, so only an angle strictly between 79 and
			// 100 counts. For example, 85 passes, while 100 or 350 does not.
			if (GameObject.Find ("baby1_1").transform.eulerAngles.z > 79) {
				if (GameObject.Find ("baby1_1").transform.eulerAngles.z < 100) {
					GameObject.Find ("baby1").transform.eulerAngles=new Vector3(0,0,89);
					GameObject.Find ("baby1_1").transform.eulerAngles=new Vector3(0,0,89);
					GameObject.Find ("baby1_1").GetComponent<BoxCollider> ().enabled = false;
					// Removing the RotateBaby component, together with snapping both babies to 89
					// degrees, fixes the pose so it cannot be rotated away again.
					Destroy (GameObject.Find ("baby1_1").GetComponent<RotateBaby> ());
					GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
					MainScr.apriciationSounds();
					GameManager.Instance.fg = false;
					// Clearing `fg` before starting MoveUltraUp stops this block from starting the
					// coroutine again on the next frame.
					StartCoroutine ("MoveUltraUp");
				}
			}
		}
		if (GameManager.Instance.fg3) {
			// The alpha drops by a fixed 0.01 per frame, not per second, so the fade's length
			// depends on frame rate: from an alpha of 1 it takes about 99 frames. The RGB channels
			// are reset to white on every frame.
			GameObject.Find ("medl1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("medl1").GetComponent<SpriteRenderer> ().color.a - 0.01f);
			// The fade ends when the alpha is 0.01 or less, so the sprite is left close to, but
			// not always exactly at, fully transparent.
			if (GameObject.Find ("medl1").GetComponent<SpriteRenderer> ().color.a <= 0.01f) {
				GameManager.Instance.fg3 = false;
			}
		}
	}
}
