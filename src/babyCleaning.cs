/*
 * Runs a scene where one to three babies take turns through the cord clamp and cut, a gel tube, a
 * tissue and a bandage. Most steps are coroutines that hand off to each other with timed iTween
 * and DOTween animations. Start picks the visible baby and resets the shared GameManager counters,
 * then launches the blink loop and the drawer entry, which leads into StartCordwork.
 * GameManager.Instance.ctr2 counts which baby is being treated, and ctr decides whether a grid
 * pick applies to tubes or bandages. jumpBaby moves the next baby into pos1, and cord follows that
 * baby's cord so cutCord moves the right object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class babyCleaning : MonoBehaviour
{
	/// <summary>
	/// b1, b2 and b3 are the three babies. When PlayerPrefs "baby" is 1, Start replaces b1 with
	/// singlebaby1 or singlebaby2, chosen by "gender1". hand is the pointing guide that several
	/// steps move, show and hide.
	/// </summary>
	public GameObject cl1,cl1_1,cl2,cl3,b1, b2, b3,hand,singlebaby1,singlebaby2;
	/// <summary>
	/// pos1 is the working spot. jumpBaby jumps the next baby there, and selectItem finds the
	/// current baby by comparing local positions with it. pos3 and pos2 receive babies that were
	/// moved out of pos1.
	/// </summary>
	public Vector3 pos1, pos2, pos3;
	public Sprite corduper,cordicon,openlip,closelips,sciIcon,sciUpper;
	/// <summary>
	/// These are the grid cell colliders. SelectTube, Selectbandage and selectItem all loop over
	/// indices 0 to 13, so the array needs at least 14 entries.
	/// </summary>
	public GameObject[] boxcoll;
	/// <summary>
	/// Holds the cord of the baby being treated, which is child index 1 of that baby. Start sets
	/// it, jumpBaby repoints it, and cutCord slides it away and reparents it.
	/// </summary>
	GameObject cord;
	/// <summary>
	/// tubes and bands2 are indexed by x - 1 in selectItem, so grid item 1 maps to element 0.
	/// </summary>
	public Sprite[] tubes;
	public Sprite[] bands;
	public Sprite[] bands2;
	/// <summary>
	/// ScaleGel sets this so Update runs the tube's wave effect, and Update clears it once the
	/// offsets hit their limit.
	/// </summary>
	bool tubeWaving;
	/// <summary>
	/// Both coroutines are started by string name, so renaming either method means changing these
	/// strings too.
	/// </summary>
	void Start () {
		tubeWaving=false;
		// Only the single-baby case swaps b1. If gender1 is anything other than 0 or 1, b1 keeps
		// its Inspector value.
		if (PlayerPrefs.GetInt("baby") == 1 ){
			if (PlayerPrefs.GetInt("gender1") == 0 ){
				singlebaby1.SetActive (true);
				singlebaby2.SetActive (false);
				b1=singlebaby1;
			}else if (PlayerPrefs.GetInt("gender1") == 1 ){
				Debug.Log("In elseeeee");
				singlebaby1.SetActive (false);
				singlebaby2.SetActive (true);
				b1=singlebaby2;
			}

		}

		// This must come after b1 is chosen so that cord is the child of the baby that is actually
		// shown.
		cord = b1.transform.GetChild (1).gameObject;
		// ctr2 = 1 marks the first baby as current, and ctr = 1 puts grid picks in tube mode.
		GameManager.Instance.ctr2 = 1;
		GameManager.Instance.ctr = 1;
		StartCoroutine ("blink");
		StartCoroutine ("CheckBabyies");

	}
	/// <summary>
	/// Eye blink loop: a closed pose for 0.7 s, then an open pose for 0.7 s, with cl3 switched 0.2
	/// s after the other objects in each half. Each pass starts a fresh copy of itself by name
	/// instead of looping in place.
	/// </summary>
	IEnumerator blink(){

		cl2.SetActive (true);
		cl1.SetActive (false);
		cl1_1.SetActive  (false);
		yield return new WaitForSeconds (0.2f);
		cl3.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		cl2.SetActive (false);
		cl1.SetActive (true);
		cl1_1.SetActive  (true);
		yield return new WaitForSeconds (0.2f);
		cl3.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("blink");

	}

	/// <summary>
	/// Records progress, then goes to scene index 2. The key is "unlock" plus the baby count, so
	/// two babies give "unlock2". It is raised to 6 only when it is lower.
	/// </summary>
	public void next(){
		DProjectManager.isFormGamePlay=true;
		GameObject.Find ("nextPar").GetComponent<ParticleSystem> ().Play ();
		if(PlayerPrefs.GetInt("unlock"+PlayerPrefs.GetInt("baby"))<6){
			PlayerPrefs.SetInt("unlock"+PlayerPrefs.GetInt("baby"),6);
		}			
		SceneManager.LoadScene(2);

	}
	/// <summary>
	/// Returns to the same scene index as next, but leaves the flag and unlock progress untouched.
	/// </summary>
	public void back(){
		GameObject.Find ("backPar").GetComponent<ParticleSystem> ().Play ();

		SceneManager.LoadScene (2);

	}
	/// <summary>
	/// Slides in one drawer per baby, one second apart: dr1 for one baby, then dr3 for two, then
	/// dr2 for three. For any other count no drawer moves, but the sequence still continues after
	/// the 1.2 s wait.
	/// </summary>
	IEnumerator CheckBabyies(){
		if (PlayerPrefs.GetInt ("baby") == 1) {
			iTween.MoveTo (GameObject.Find ("dr1"), iTween.Hash ("x", -2.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
		} else if (PlayerPrefs.GetInt ("baby") == 2) {
			iTween.MoveTo (GameObject.Find ("dr1"), iTween.Hash ("x", -2.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("dr3"), iTween.Hash ("x",  4.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
		} else if (PlayerPrefs.GetInt ("baby") == 3) {
			iTween.MoveTo (GameObject.Find ("dr1"), iTween.Hash ("x", -2.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("dr3"), iTween.Hash ("x",  4.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("dr2"), iTween.Hash ("x", -4.3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
		}
		yield return new WaitForSeconds (1.2f);
		// All three babies are reparented under "babies" whatever the count, and then the cord
		// step starts for the first baby.
		b1.transform.parent = GameObject.Find ("babies").transform;
		b2.transform.parent = GameObject.Find ("babies").transform;
		b3.transform.parent = GameObject.Find ("babies").transform;
		StartCoroutine ("StartCordwork");

	}
	/// <summary>
	/// Starts the cord step for the baby now at pos1. The clamp's collider is enabled at once. Half
	/// a second later the clamp starts pulsing between its scale and 1.2 indefinitely, and the hand
	/// guide appears at a fixed spot with its animation running.
	/// </summary>
	IEnumerator StartCordwork(){
		GameObject.Find ("cordclamp").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("cordclamp"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		hand.SetActive (true);
		hand.transform.localPosition = new Vector3 (-1.7f, -4.2f);
		hand.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Puts the tools back for a new round. It returns cordtool, collapses the gel, zeroes the wave
	/// offsets that Update pinned at 20, and adds Drag1 to tube3, tissue, bandage1, cordclamp and
	/// scissor. The 0.1 s wait matches the 0.1 s move and scale tweens before the rest runs.
	/// </summary>
	IEnumerator resetSetting(){
		iTween.MoveTo (GameObject.Find ("cordtool"), iTween.Hash ("x", 0.34f,"y", -1.78f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("gel"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX=0;
		GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY=0;
		GameObject.Find ("tube3").AddComponent<Drag1>();
		GameObject.Find ("tissue").AddComponent<Drag1>();
		GameObject.Find ("bandage1").AddComponent<Drag1>();
		GameObject.Find ("cordtool").GetComponent<BoxCollider> ().enabled =true;
		GameObject.Find ("cordclamp").AddComponent<Drag1>();
		GameObject.Find ("scissor").GetComponent<BoxCollider> ().enabled =false;
		GameObject.Find ("scissor").AddComponent<Drag1>();
		GameObject.Find ("gel").GetComponent<SpriteRenderer>().color= new Color (1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Runs after one baby is finished and advances ctr2 by one. With three babies: ctr2 = 2 brings
	/// b3 to pos1, 3 brings b2 to pos1, and 4 exceeds the count and plays the scene-complete
	/// effects. With one baby, ctr2 becomes 2, which is already above 1, so it completes at once.
	/// </summary>
	IEnumerator jumpBaby(){
		yield return new WaitForSeconds (1f);
		GameManager.Instance.ctr2++;
		// nextbtn slides in as soon as the first baby is done, so with several babies the button
		// is reachable before all of them are treated. The completion branch repeats the same
		// move.
		if (GameManager.Instance.ctr2 == 2) {
			iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("y", 5.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();
		}
		if (GameManager.Instance.ctr2 > PlayerPrefs.GetInt ("baby")) {
			GameObject.Find ("SceneComp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
			MainScr.apriciationSounds ();
			iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("y", 5.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.moveSounds ();

		} else {

			if (GameManager.Instance.ctr2 == 2){
				iTween.ShakeRotation (GameObject.Find("dr1"), iTween.Hash("amount", new Vector3 (1f, 1f, 1f), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				// b1 jumps back to pos3 at 0.8 scale while b3 jumps into pos1. b3's x scale tweens
				// to -1 during the jump and snaps back to 1 afterwards.
				b1.transform.DOJump (pos3, 1f, 1, 1f, false);
				GameObject.Find ("dragordrop").GetComponent<AudioSource> ().Play ();
				iTween.ScaleTo (b1, iTween.Hash ("scale", new Vector3 (0.8f, 0.8f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));

				iTween.ShakeRotation (GameObject.Find("dr3"), iTween.Hash("amount", new Vector3 (1f, 1f, 1f), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				b3.transform.DOJump (pos1, 1f, 1, 1f, false);
				iTween.ScaleTo (b3, iTween.Hash ("scale", new Vector3 (-1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				iTween.ScaleTo (b3, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .01f, "easetype", iTween.EaseType.linear));
				// These sorting orders put the front baby over the others: body at 10, child 0 at
				// 11 with its two children at 12 and 13, and the cord at 14 so it draws on top.
				b3.GetComponent<SpriteRenderer> ().sortingOrder = 10;
				// cord is repointed here so that the next cutCord moves b3's cord. b3's child 2
				// collider is also enabled.
				cord = b3.transform.GetChild (1).gameObject;
				b3.transform.GetChild (2).gameObject.GetComponent<BoxCollider> ().enabled = true;
				b3.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 11;
				b3.transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
				b3.transform.GetChild (0).transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 12;
				b3.transform.GetChild (0).transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 13;


			}else if(GameManager.Instance.ctr2 == 3){
				iTween.ShakeRotation (GameObject.Find("dr1"), iTween.Hash("amount", new Vector3 (1f, 1f, 1f), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				// Third baby: b3 steps aside to pos2 and b2 jumps into pos1 at full scale, then
				// gets the same sorting layout as b3 did.
				b3.transform.DOJump (pos2, 1f, 1, 1f, false);
				iTween.ScaleTo (b3, iTween.Hash ("scale", new Vector3 (0.8f, 0.8f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));

				iTween.ShakeRotation (GameObject.Find("dr2"), iTween.Hash("amount", new Vector3 (1f, 1f, 1f), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				b2.transform.DOJump (pos1, 1f, 1, 1f, false);
				iTween.ScaleTo (b2, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				b2.GetComponent<SpriteRenderer> ().sortingOrder = 10;
				cord = b2.transform.GetChild (1).gameObject;
				b2.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 11;
				b2.transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
				b2.transform.GetChild (0).transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 12;
				b2.transform.GetChild (0).transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 13;
			}
			// Restarts the cord step, which now targets the baby that just moved into pos1.
			StartCoroutine ("StartCordwork");
		}
	}


	/// <summary>
	/// Cuts the current cord. The scissor takes sciUpper, read from the babyCleaning component on
	/// the object named babyClean, and the lower blade rotates to -20 degrees and back. cord then
	/// slides to x 6.3 and is reparented under bg, so it stays put when babies later jump. The
	/// tools return and revert to icons, task-complete effects play, and the tube button is enabled
	/// with a pulse.
	/// </summary>
	IEnumerator cutCord(){
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("scissor").GetComponent<SpriteRenderer>().sprite = GameObject.Find("babyClean").GetComponent<babyCleaning>().sciUpper;
		GameObject.Find ("scissor").transform.GetChild (0).gameObject.SetActive (true);
		yield return new WaitForSeconds (.5f);
		iTween.RotateTo (GameObject.Find ("bottomsci"), iTween.Hash ("z", -20.018f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("scissor").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("bottomsci"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (cord, iTween.Hash ("x", 6.3f,  "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (1f);
		cord.transform.parent = GameObject.Find ("bg").transform;
		iTween.MoveTo (GameObject.Find ("cordtool"), iTween.Hash ("x", -2.77f,"y", -3.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("scissor"), iTween.Hash ("x", -1.39f,"y", 1.71f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("cordtool").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("cordtool").transform.GetChild (0).gameObject.SetActive (false);
		GameObject.Find ("cordclamp").GetComponent<SpriteRenderer> ().sprite = cordicon;
		GameObject.Find ("cordclamp").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("scissor").GetComponent<SpriteRenderer>().sprite = sciIcon;
		GameObject.Find ("scissor").transform.GetChild (0).gameObject.SetActive (false);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		MainScr.apriciationSounds ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("tube").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("tube"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Opens the tube picker. ctr = 1 tells selectItem to apply the pick to tube3. The grid grows
	/// in over one second, and only after that wait are the first 14 grid colliders enabled.
	/// </summary>
	IEnumerator SelectTube(){
		GameObject.Find ("tbPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameManager.Instance.ctr = 1;
		GameObject.Find ("tube").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("tube"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds ();
		yield return new WaitForSeconds (1f);

		for (int a = 0; a < 14; a++) {
			if (boxcoll [a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Works like SelectTube for bandages. ctr = 2 sends the next pick to bandage1 and to the
	/// current baby's band, and grid2 is the picker.
	/// </summary>
	IEnumerator Selectbandage(){
		GameObject.Find ("banPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameManager.Instance.ctr = 2;
		GameObject.Find ("band").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("band"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds ();
		yield return new WaitForSeconds (1f);

		for (int a = 0; a < 14; a++) {
			if (boxcoll [a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider> ().enabled = true;
			}
		}

	}

	/// <summary>
	/// Shows the guide for the gel step. After a second the hand is turned to -78.82 degrees, then
	/// 0.2 s later it is placed by the tube and animated, and tube3 becomes clickable.
	/// </summary>
	IEnumerator showInd(){
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (hand, iTween.Hash ("z", -78.82f, "time", 0.01f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		hand.transform.localPosition = new Vector3 (-1.36f, -1.56f);
		hand.SetActive (true);
		hand.GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tube3").GetComponent<tk2dButton> ().enabled = true;

	}

	/// <summary>
	/// Applies the gel. It disables tube3's button, hides the hand and turns it back to 0, and sets
	/// tubeWaving so that Update animates the tube's wave.
	/// </summary>
	IEnumerator ScaleGel(){
		GameObject.Find ("tube3").GetComponent<tk2dButton> ().enabled = false;
		hand.SetActive (false);
		iTween.RotateTo (hand, iTween.Hash ("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear));
		hand.GetComponent<Animator> ().enabled = false;

		tubeWaving = true;
		yield return new WaitForSeconds (0.2f);
		iTween.ScaleTo (GameObject.Find ("gel"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("tubeS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		// The gel is reparented under bg so it stays when tube3 moves off to (-8.19, -3.18). The
		// tissue button is then enabled with a pulse.
		GameObject.Find ("gel").transform.parent = GameObject.Find ("bg").transform;
		yield return new WaitForSeconds (1.2f);
		iTween.MoveTo (GameObject.Find ("tube3"), iTween.Hash ("x", -8.19f,"y", -3.18f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("tiss"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("tiss").GetComponent<tk2dButton> ().enabled = true;

	}
	/// <summary>
	/// Handles a grid pick of item x, where x counts from 1. Grid colliders go off first, x is
	/// stored in GameManager.Instance.ct, and the particle named "Gud_" plus x plays. When ctr is
	/// 1, tube3 takes tubes[x - 1], the grid closes and the tube slides in pulsing. When ctr is 2,
	/// the bandage branch runs. Any other ctr value does only the common part.
	/// </summary>
	IEnumerator selectItem(int x){

		for (int a = 0; a < 14; a++) {
			if (boxcoll [a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider> ().enabled = false;
		}
	}

		GameManager.Instance.ct=x;
		GameObject.Find ("Gud_"+x).GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("particle1").GetComponent<AudioSource>().Play();
		if (GameManager.Instance.ctr == 1) {
			GameObject.Find ("tube3").GetComponent<SpriteRenderer> ().sprite = tubes [x - 1];
			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds ();
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("tube3"), iTween.Hash ("x", -2.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds ();
			yield return new WaitForSeconds (1f);
			iTween.ScaleTo (GameObject.Find ("tube3"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.ctr == 2) {
			GameObject.Find ("bandage1").GetComponent<SpriteRenderer> ().sprite = bands2 [x - 1];

			// The current baby is the one whose local position equals pos1, using Unity's Vector3
			// == with its small tolerance. Its band takes the chosen sprite. If no baby matches,
			// only bandage1 changes.
			if (b1.transform.localPosition == pos1) {
				GameObject.Find ("band1").GetComponent<SpriteRenderer> ().sprite = bands2 [x - 1];
			} else if (b2.transform.localPosition == pos1) {
				GameObject.Find ("band2").GetComponent<SpriteRenderer> ().sprite = bands2 [x - 1];
			} else if (b3.transform.localPosition == pos1) {
				GameObject.Find ("band3").GetComponent<SpriteRenderer> ().sprite = bands2 [x - 1];
			}
			yield return new WaitForSeconds (0.5f);
			iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds ();
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("bandage1"), iTween.Hash ("x", -2.45f,"y", -1.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds ();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("bandage1").GetComponent<BoxCollider> ().enabled = true;
			// bandage1's collider is now enabled. The hand then slides from x -1.62 to 1.03 at y
			// -2.46, restarting on each loop.
			hand.transform.localPosition = new Vector3 (-1.62f, -2.46f);
			hand.SetActive (true);
			iTween.MoveTo (hand, iTween.Hash ("x",  1.03f,"y", -2.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));


		}
	}


	/// <summary>
	/// Brings the tissue in to x -2.49, enables its collider, and loops the hand from (-0.99, -4.1)
	/// to (1, -2.6) as a guide.
	/// </summary>
	IEnumerator movetissue(){
		GameObject.Find ("tisPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameObject.Find ("tiss").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("tiss"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("tissue"), iTween.Hash ("x", -2.49f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("tissue").GetComponent<BoxCollider> ().enabled = true;
		hand.transform.localPosition = new Vector3 (-0.99f, -4.1f);
		hand.SetActive (true);
		iTween.MoveTo (hand, iTween.Hash ("x", 1f, "y", -2.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Ends the tissue step. The tissue returns to (-6.86, -3.03), task-complete effects play, and
	/// the band button is enabled with a pulse.
	/// </summary>
	IEnumerator Movetissueback(){
		yield return new WaitForSeconds (.2f);
		iTween.MoveTo (GameObject.Find ("tissue"), iTween.Hash ("x", -6.86f,"y", -3.03f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		MainScr.apriciationSounds ();
		GameObject.Find ("band").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("band"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));



	}


    /// <summary>
    /// This looks up tube3 by name every frame, but does work only while tubeWaving is true.
    /// </summary>
    void Update() {
		if (tubeWaving) {
			// Both offsets grow by 8 per second until either reaches 10, about 1.25 s of wave
			// after ScaleGel sets tubeWaving; then they are pinned at 20 and the effect stops until
			// resetSetting zeroes them.
			if (GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX < 10f && GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY < 10f) {
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX += Time.deltaTime * 8f;
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY += Time.deltaTime * 8f;
			} else {
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetX = 20f;
				GameObject.Find ("tube3").GetComponent<_2dxFX_Wave> ()._OffsetY = 20f;
				tubeWaving = false;
			}
		}
	}
}
