/*
 * Runs a baby bath sequence as a chain of timed coroutines. Soap is picked from a grid and
 * applied, a shower fades the tagged "bubbles" sprites, shampoo follows, a second shower fades the
 * "stitch" sprites, and then a sheet and a chusni are picked and placed. Progress lives in shared
 * GameManager.Instance counters: ctr says which grid selectItem serves, ct2 says which shower
 * round runs, and ctr2 counts babies against PlayerPrefs "baby". Most steps end by enabling the
 * button or collider for the next step, which fixes the order, while Update watches fg1 and fg2 to
 * detect when a shower round has faded its sprites. moveNext swaps to the next baby and calls
 * resetSetting to restore the props, while next and back load scene index 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Looks up most scene objects by name each time it needs them, so renaming an object in the scene
/// breaks the step that finds it.
/// </summary>
public class babyCare : MonoBehaviour {

	/// <summary>
	/// cl1 to cl3 are the objects toggled by blink, hand is the hint pointer moved to each next
	/// target, and b1 to b3 are switched according to ctr2.
	/// </summary>
	public GameObject cl1, cl2, cl3, hand,b1,b2,b3;
	/// <summary>
	/// Indexed by the 1-based grid choice minus one in selectItem, so each array needs an entry for
	/// every cell the player can pick. For sheets, unfoldsheets feeds sheet1 and sheet2, and sheets
	/// feeds foldsh.
	/// </summary>
	public Sprite[] soaps,sheets,unfoldsheets,chusnis;
	/// <summary>
	/// arr is scratch storage overwritten by every tag query. boxcoll must hold at least 21
	/// entries, because the grid loops index 0 to 20 directly.
	/// </summary>
	public GameObject[]  arr, boxcoll;
	/// <summary>
	/// shampbottle1 restores the bottle sprite on reset. When a face changes, openlip and closelips
	/// are read from the babyCare on the object named "bath", not from this instance.
	/// </summary>
	public Sprite shampbottle1,openlip,closelips;
	public GameObject pan,gridpanel;
	/// <summary>
	/// Static copy of pan set in Start and shared by every babyCare; the last instance to start
	/// sets it.
	/// </summary>
	public static GameObject pan1;
		/// <summary>
		/// Puts the shared GameManager state at the start of the sequence: ctr, ct2 and ctr2 at 1,
		/// no bubbles, and both fade flags off.
		/// </summary>
		void Start () {
			pan1 = pan;
			GameManager.Instance.soapFlag = true;
			GameManager.Instance.spongeflag = true;

		// gender1 chooses between b1 and b2 only when "baby" is 1; with other counts the scene's
		// own active states are kept.
		if (PlayerPrefs.GetInt ("baby") == 1) {
			if (PlayerPrefs.GetInt ("gender1") == 0) {

				b1.SetActive (true);

			    } else if (PlayerPrefs.GetInt ("gender1") == 1) {

				b1.SetActive (false);
				b2.SetActive (true);

			}

		}

		GameManager.Instance.fg1 = false;
		GameManager.Instance.fg2 = false;

			GameManager.Instance.ctr = 1;
			GameManager.Instance.ct2 = 1;
		GameManager.Instance.ctr2 = 1;
			GameManager.Instance.noOfBubbles = 0;

		// Slides drhand in to x -2.9 over 2 s. moveNext moves it out to -10.29 and then back to
		// this same spot.
		iTween.MoveTo(GameObject.Find ("drhand"), iTween.Hash("x", -2.9f, "time", 2f,"islocal",true,"easetype",iTween.EaseType.linear));
		MainScr.moveSounds();


		// Started once here; blink restarts itself, so it keeps running for the life of this
		// component.
		StartCoroutine("blink");
		// The ping-pong pulse marks the soap button as the first action, and SelectSoap stops it
		// by scaling back to 1.
		iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));


	}

	/// <summary>
	/// Restores the props for the next baby and is started by moveNext. ctr2 is left alone because
	/// it counts babies. Bubble renderers are disabled rather than the objects deactivated, so
	/// later tag queries still find them.
	/// </summary>
	IEnumerator resetSetting()
	{
		
			GameManager.Instance.ctr = 1;
			GameManager.Instance.ct2 = 1;

			GameManager.Instance.noOfBubbles = 0;
			GameManager.Instance.fg1 = false;
			GameManager.Instance.fg2 = false;


			arr = GameObject.FindGameObjectsWithTag ("bubbles");

			for (var a = 0; a < arr.Length; a++) {
				arr [a].GetComponent<SpriteRenderer>().enabled = false;

			}

		// shamdrop is reparented before its local position is set below, so (-0.4, 1.13) is
		// relative to shampoo1.
		GameObject.Find ("shamdrop").transform.parent = GameObject.Find ("shampoo1").transform;
			yield return new WaitForSeconds (.5f);

		GameObject.Find ("soap1").transform.localPosition = new Vector3 (-7.23f, -2.94f);
		GameObject.Find ("soap1").AddComponent<Drag1> ();

		GameObject.Find ("shamdrop").transform.localPosition = new Vector3 (-0.4f, 1.13f);
		GameObject.Find ("shampoo1").transform.localPosition = new Vector3 (8.79f, -2.62f);
		GameObject.Find ("shampoohand").transform.localPosition = new Vector3 (-8.5f, -3.4f);
		GameObject.Find ("shampoo1").GetComponent <SpriteRenderer>().sprite = shampbottle1;
		GameObject.Find ("shamdrop").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("sheet1").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("shampoo1").AddComponent<Drag1> ();
		GameObject.Find ("sheet1").AddComponent<Drag1> ();
		GameObject.Find ("foldsh").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("chusni2").GetComponent<SpriteRenderer>().enabled= false;
			GameObject.Find ("chusni1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("chusni1").AddComponent<Drag1> ();

		// Scaling to zero over 0.01 s hides the drop; its local z rotation is set 0.1 s later.
		iTween.ScaleTo(GameObject.Find ("shamdrop"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", .01f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("shampoohand").AddComponent<Drag1> ();
		// The collider stays off until Moveshampoohand enables it once the hand has slid into
		// place.
		GameObject.Find ("shampoohand").GetComponent <BoxCollider>().enabled = false;
		yield return new WaitForSeconds (.1f);
		iTween.RotateTo(GameObject.Find ("shamdrop"), iTween.Hash ("z",-39.41f,"time", .001f, "islocal", true,"easetype", iTween.EaseType.linear));


	}


	/// <summary>
	/// One cycle lasts 1.4 s (0.2 + 0.5 + 0.2 + 0.5). cl1 and cl2 swap in step, while cl3 is off
	/// for the middle 0.7 s. The final StartCoroutine launches a fresh cycle and this one then
	/// ends, so one chain runs at a time.
	/// </summary>
	IEnumerator blink()
	{
		cl2.SetActive (true);
		cl1.SetActive (false);
		yield return new WaitForSeconds (.2f);
		cl3.SetActive (false);
		yield return new WaitForSeconds (.5f);
		cl2.SetActive (false);
		cl1.SetActive (true);
		yield return new WaitForSeconds (.2f);
		cl3.SetActive (true);
		yield return new WaitForSeconds (.5f);
		StartCoroutine ("blink");
	}

	/// <summary>
	/// Advances to the next baby. Example with "baby" 2: the first call makes ctr2 2, slides
	/// nextbtn in, and because 2 is not above 2 it swaps b1 for b2 and resets. The second call
	/// makes ctr2 3, which is above 2, so the completion effect and sound play.
	/// </summary>
	IEnumerator moveNext()
	{
		yield return new WaitForSeconds (.2f);
		GameManager.Instance.ctr2++;
			// At ctr2 2 the next button slides in regardless of the count; with "baby" 1 the
			// branch below moves it to the same y again.
			if (GameManager.Instance.ctr2 == 2) {

			iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("y",5.52f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
		}
		if (GameManager.Instance.ctr2 > PlayerPrefs.GetInt ("baby")) {
			GameObject.Find ("SceneComp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("y",5.52f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear ));
			MainScr.moveSounds();
		}
		else {


			// Moves drhand out to x -10.29 and waits out the 1 s tween before swapping babies,
			// then moves it back to -2.9 below.
			iTween.MoveTo (GameObject.Find ("drhand"), iTween.Hash ("x",-10.29f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear ));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1f);

			// Only ctr2 values 2 and 3 swap sprites objects, so at most b1 to b3 are cycled
			// through.
			if (GameManager.Instance.ctr2 == 2) {
				b1.SetActive (false);
				b2.SetActive (true);
			
			} else if (GameManager.Instance.ctr2 == 3) {
				b2.SetActive (false);
				b3.SetActive (true);

			}

			// resetSetting takes about 0.6 s (0.5 + 0.1); the 1 s wait lets it finish before
			// Container and drhand move back.
			StartCoroutine ("resetSetting");
			yield return new WaitForSeconds (1f);
			// Returning Container to x 1.325 undoes the shift to -1.29 made in foldsheet.
			iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x",1.325f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("drhand"), iTween.Hash ("x",-2.9f,"time", 2f,"islocal",true,"easetype",iTween.EaseType.linear));
			MainScr.moveSounds();
	
			iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// Re-enabling the soap button starts the step chain again for the new baby.
			GameObject.Find ("soap").GetComponent<tk2dButton> ().enabled = true;
				
		}

	}

	/// <summary>
	/// Opens the soap grid. The button is disabled and its pulse stopped, and the grid grows to
	/// scale 1. The 21 grid colliders are enabled only after the 1 s grow, so picks cannot land
	/// mid-animation. selectItem then applies the choice while ctr is 1.
	/// </summary>
	IEnumerator SelectSoap()
	{
		GameObject.Find ("soapPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameObject.Find ("soap").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash("scale",new Vector3(1f,1f,1),"time",.1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (.2f);

		iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds();
		gridpanel.SetActive (true);
		yield return new WaitForSeconds (1f);
		for (int a=0;a<21;a++) {
			if (boxcoll[a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider>().enabled = true;
			}

		}

	
	}


	/// <summary>
	/// Same pattern as SelectSoap but for grid3; selectItem applies the pick while ctr is 3.
	/// </summary>
	IEnumerator SelectChusni()
	{
		GameObject.Find ("chusPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameObject.Find ("chusni").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("chusni"),iTween.Hash("scale",new Vector3(1f,1f,1),"time",.1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (.2f);

		iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds();
		gridpanel.SetActive (true);
		yield return new WaitForSeconds (1f);
		for (int a=0;a<21;a++) {
			if (boxcoll[a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider>().enabled = true;
			}

		}


	}

	/// <summary>
	/// Same pattern as SelectSoap but for grid2; selectItem applies the pick while ctr is 2.
	/// </summary>
	IEnumerator SelectSheet()
	{
		GameObject.Find ("sheetPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameObject.Find ("sheet").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("sheet"),iTween.Hash("scale",new Vector3(1f,1f,1),"time",.1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (.2f);

		iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds();
		gridpanel.SetActive (true);
		yield return new WaitForSeconds (1f);
		for (int a=0;a<21;a++) {
			if (boxcoll[a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider>().enabled = true;
			}

		}


	}

	/// <summary>
	/// Waits 0.2 s, then enables and pulses the shower button; MoveshampooHandBack starts it for
	/// the second round.
	/// </summary>
	IEnumerator ActiveShowerbutton()
	{
		yield return new WaitForSeconds (.2f);
		GameObject.Find ("shower").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Brings shower1 into place and enables its button only after the 1 s move ends. The hint hand
	/// at (1.22, 5.45) uses its Animator here rather than an iTween loop.
	/// </summary>
	IEnumerator moveShower()
	{
		GameObject.Find ("shoPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();

		GameObject.Find ("shower").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("scale",new Vector3(1f,1f,1),"time",.1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (.2f);

		iTween.MoveTo (GameObject.Find ("shower1"), iTween.Hash ("x",3.49f, "y",2.74f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shower1").GetComponent<tk2dButton> ().enabled = true;
		hand.transform.localPosition = new Vector3 (1.22f, 5.45f);
		hand.SetActive (true);
		hand.GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Marks a return from gameplay, raises the saved unlock value for the current baby count to at
	/// least 6, then loads scene index 2. Example: with "baby" 3 the key is "unlock3"; a stored 4
	/// becomes 6, and a stored 8 stays 8.
	/// </summary>
	public void next()
	{
		
		DProjectManager.isFormGamePlay = true;
		GameObject.Find ("nextPar").GetComponent<ParticleSystem> ().Play ();
		if (PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")) < 6) {
			PlayerPrefs.SetInt ("unlock" + PlayerPrefs.GetInt ("baby"), 6);
		}
		SceneManager.LoadScene (2);
	}

	/// <summary>
	/// Loads the same scene as next but saves no unlock progress.
	/// </summary>
	public void back()
	{
		GameObject.Find ("backPar").GetComponent<ParticleSystem> ().Play ();
		SceneManager.LoadScene (2);

	}

	


	/// <summary>
	/// Begins a shower round. When ct2 is 1 (the soap round), fg1 lets Update fade the "bubbles"
	/// sprites; any other ct2, raised by MoveShampooBottle, sets fg2 for the "stitch" sprites.
	/// Fading starts as soon as the flag is set, and sinkwater begins growing 1 s later over 4 s.
	/// </summary>
	IEnumerator startShower()
	{
		GameObject.Find ("shoPar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("shower1").GetComponent<tk2dButton> ().enabled = false;
		MainScr.ClickSounds ();
		hand.SetActive (false);
		hand.GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (.2f);

		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Play ();

		if (GameManager.Instance.ct2 == 1) {
			GameManager.Instance.fg1 = true;
			}

		else
			GameManager.Instance.fg2 = true;
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("sinkwater"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 4f, "easetype", iTween.EaseType.linear));




	}

	/// <summary>
	/// Started by Update when a round's fade ends. Lifts shower1 to y 6.71, then uses ct2 to unlock
	/// the next step: the shampoo button after the first round, the sheet button after the second.
	/// </summary>
	IEnumerator MoveShowerUp()
	{
		
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("shower1"), iTween.Hash ("y",6.71f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (1f);
		MainScr.apriciationSounds ();
		if (GameManager.Instance.ct2 == 1) {
			GameObject.Find ("shampoo").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("shampoo"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		} else if (GameManager.Instance.ct2 == 2) {
			GameObject.Find ("sheet").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("sheet"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));


		}
	}

	/// <summary>
	/// Increments ct2 at once, so the next startShower sets fg2 and the next MoveShowerUp enables
	/// the sheet. The hint hand loops from (3.28, -3.42) to (2.14, 4.07) once per second.
	/// </summary>
	IEnumerator MoveShampooBottle()
	{
		GameObject.Find ("shPar").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();
		GameManager.Instance.ct2++;

		GameObject.Find ("shampoo").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("shampoo"),iTween.Hash("scale",new Vector3(1f,1f,1),"time",.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
			iTween.MoveTo (GameObject.Find ("shampoo1"), iTween.Hash ("x",2.48f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shampoo1").GetComponent <BoxCollider>().enabled = true;
		hand.transform.localPosition = new Vector3 (3.28f, -3.42f);
		hand.SetActive (true);
		iTween.MoveTo(hand, iTween.Hash("x", 2.14f,"y",4.07f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear ,  "looptype", iTween.LoopType.loop));

	}
	/// <summary>
	/// Slides shampoohand to x -2.5 and, after the 1 s move, re-enables the collider that
	/// resetSetting turned off, with the hint hand looping toward it.
	/// </summary>
	IEnumerator Moveshampoohand()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("shampoohand"), iTween.Hash ("x",-2.5f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shampoohand").GetComponent <BoxCollider>().enabled = true;
		hand.transform.localPosition = new Vector3 (-1.1f, -3.7f);
		hand.SetActive (true);
		iTween.MoveTo(hand, iTween.Hash("x", 1.6f,"y",4.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Stops the shhandPar effect, moves shampoohand out to x 12.2, then hands over to
	/// ActiveShowerbutton for the second shower.
	/// </summary>
	IEnumerator MoveshampooHandBack()
	{
	GameObject.Find ("shhandPar").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("shampoohand"), iTween.Hash ("x",12.2f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds (1f);

		StartCoroutine ("ActiveShowerbutton");
	}

	/// <summary>
	/// Pour step: disables the bottle button and hint, then after 0.2 s enables the bottle's
	/// Animator and plays the pour sound; the pour motion comes from that Animator.
	/// </summary>
	IEnumerator scaleShampooDrop()
	{
		GameObject.Find ("shPar2").GetComponent<ParticleSystem> ().Play ();
		MainScr.ClickSounds ();

		GameObject.Find ("shampoo1").GetComponent<tk2dButton> ().enabled = false;
		hand.SetActive (false);
		hand.GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (.2f);
		GameObject.Find ("shampoo1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("shampoo_pour").GetComponent<AudioSource> ().Play ();



	}

	/// <summary>
	/// Re-enables the bottle button after 1 s, with the hint hand at (2.3, 4.25) using its
	/// Animator.
	/// </summary>
	IEnumerator Activebottlebtn()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shampoo1").GetComponent<tk2dButton> ().enabled = true;
		hand.transform.localPosition = new Vector3 (2.3f, 4.25f);
		hand.SetActive (true);
		hand.GetComponent<Animator> ().enabled = true;

	}

	/// <summary>
	/// Wraps the current baby. The folded sheet appears, the b sprite chosen by ctr2 is hidden, the
	/// face gets openlip and the cry sound starts. Then Container shifts to x -1.29 and the chusni
	/// button is enabled. Update uses the same ctr2 and gender1 face choice when it sets closelips.
	/// </summary>
	IEnumerator foldsheet()
	{
		GameObject.Find ("sheet2").GetComponent<tk2dButton> ().enabled = false;
		hand.SetActive (false);
		hand.GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (.2f);
		GameObject.Find ("foldsh").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("blanketS").GetComponent<AudioSource> ().Play ();

		if (GameManager.Instance.ctr2 == 1) {
			b1.GetComponent<SpriteRenderer>().enabled = false;
			} else if (GameManager.Instance.ctr2 == 2) {
			b2.GetComponent<SpriteRenderer>().enabled = false;
			} else if (GameManager.Instance.ctr2 == 3) {
			b3.GetComponent<SpriteRenderer>().enabled = false;			
		}
		GameObject.Find ("sheet2").GetComponent<SpriteRenderer>().enabled= false;
		yield return new WaitForSeconds (.2f);
		// Face objects: the first baby uses exp1 for gender1 0 and exp3 for 1, the second uses
		// exp3, and the third uses exp2.
		if (GameManager.Instance.ctr2 == 1) {
			if (PlayerPrefs.GetInt ("gender1") == 0) {
				GameObject.Find ("exp1").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().openlip;

			} else if (PlayerPrefs.GetInt ("gender1") == 1) {
				GameObject.Find ("exp3").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().openlip;
					
			}
		} else if (GameManager.Instance.ctr2 == 2) 
			{
				GameObject.Find ("exp3").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().openlip;

			} 
		else if (GameManager.Instance.ctr2 == 3) {
			GameObject.Find ("exp2").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().openlip;
		}

		GameObject.Find ("babycry").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Container"),iTween.Hash("x",-1.29f, "time", 1f, "islocal", true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("chusni").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("chusni"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));


	}

	/// <summary>
	/// Applies a grid pick. x is 1-based, so x 3 uses index 2 of the sprite array and plays
	/// "Gud_3". ctr picks the branch (1 soap, 2 sheet, 3 chusni) and is incremented at once, so
	/// each branch runs once per baby until resetSetting sets ctr back to 1.
	/// </summary>
	IEnumerator selectItem(int x)
	{
		// Turning every grid collider off first keeps a second pick from starting while this one
		// animates.
		for (int a=0;a<21;a++) {
			if (boxcoll[a].gameObject != null) {
				boxcoll [a].GetComponent<BoxCollider>().enabled = false;
			}

		}
		GameManager.Instance.ct = x;
		GameObject.Find ("Gud_" + x).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.ctr == 1) {
			GameObject.Find ("soap1").GetComponent<SpriteRenderer> ().sprite = soaps[x-1];
			GameManager.Instance.ctr++;

			yield return new WaitForSeconds (.5f);
			iTween.ScaleTo (GameObject.Find ("grid"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo (GameObject.Find ("soap1"), iTween.Hash ("x", -2.36f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1f);
			iTween.ScaleTo(GameObject.Find("soap1"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find ("soap1").GetComponent <BoxCollider>().enabled = true;
			// Bubble colliders are enabled only once soap1 has moved into place.
			arr = GameObject.FindGameObjectsWithTag ("bubbles");
			for (var a = 0; a < arr.Length; a++) {
				arr [a].GetComponent<BoxCollider>().enabled = true;
			}




	}

	else if (GameManager.Instance.ctr == 2) {
			
			GameManager.Instance.ctr++;
			GameObject.Find ("sheet1").GetComponent<SpriteRenderer> ().sprite = unfoldsheets[x-1];
			GameObject.Find ("sheet2").GetComponent<SpriteRenderer> ().sprite = unfoldsheets[x-1];
			GameObject.Find ("foldsh").GetComponent<SpriteRenderer> ().sprite = sheets[x-1];



			yield return new WaitForSeconds (.5f);
			iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo (GameObject.Find ("sheet1"), iTween.Hash ("x", 1.5f,"y",-2.38f,"time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("sheet1").GetComponent <BoxCollider>().enabled = true;
			GameObject.Find ("sheet2").GetComponent <BoxCollider>().enabled = true;
			// The hint hand loops from (2, -2.4) to (0.6, 1.4) to point at the sheet.
			hand.transform.localPosition = new Vector3 (2f, -2.4f);
			hand.SetActive (true);
			iTween.MoveTo(hand, iTween.Hash("x", .6f,"y",1.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		} 
		else if (GameManager.Instance.ctr == 3) {

			GameManager.Instance.ctr++;
			// chusni1 and chusni2 get the same chosen sprite; resetSetting later shows chusni1 and
			// hides chusni2.
			GameObject.Find ("chusni1").GetComponent<SpriteRenderer> ().sprite = chusnis[x-1];
			GameObject.Find ("chusni2").GetComponent<SpriteRenderer> ().sprite = chusnis[x - 1];

			yield return new WaitForSeconds (.5f);
			iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
			MainScr.effectSounds();
			gridpanel.SetActive (false);
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo (GameObject.Find ("chusni1"), iTween.Hash ("x", 2.53f,"y",-2.62f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			MainScr.moveSounds();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("chusni1").GetComponent <BoxCollider>().enabled = true;
			GameObject.Find ("chusni2").GetComponent <BoxCollider>().enabled = true;
			iTween.ScaleTo(GameObject.Find("chusni1"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}






	}

		/// <summary>
		/// Fades the current round's sprites each frame while fg1 or fg2 is set. Alpha drops 0.003
		/// per frame, so from 1 it reaches 0.01 after about 330 frames, about 5.5 s at 60 fps; the
		/// timing follows the frame rate.
		/// </summary>
		void Update () {
					
		if (GameManager.Instance.fg1) {
			arr = GameObject.FindGameObjectsWithTag ("bubbles");

			for (var a = 0; a < arr.Length; a++) {
				// The color is rebuilt with RGB set to 1, so any tint on these sprites becomes
				// white while they fade.
				arr [a].GetComponent <SpriteRenderer>().color = new Color (1f, 1f, 1f, arr [a].GetComponent <SpriteRenderer>().color.a - .003f);
				// Checking fg1 again makes the end steps run once, even when several sprites cross
				// 0.01 in the same frame; clearing it also stops the fade from the next frame on.
				if (GameManager.Instance.fg1 && arr [a].GetComponent <SpriteRenderer>().color.a <= .01f) {
					GameManager.Instance.fg1 = false;
					GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
					iTween.ScaleTo (GameObject.Find ("sinkwater"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 2f, "easetype", iTween.EaseType.linear));
					if (GameManager.Instance.ctr2 == 1) {
						if (PlayerPrefs.GetInt ("gender1") == 0) {
							GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("bath").GetComponent<babyCare> ().closelips;

						} else if (PlayerPrefs.GetInt ("gender1") == 1) {
							GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("bath").GetComponent<babyCare> ().closelips;

						}
					} else if (GameManager.Instance.ctr2 == 2) {
						GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("bath").GetComponent<babyCare> ().closelips;

					} else if (GameManager.Instance.ctr2 == 3) {
						GameObject.Find ("exp2").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("bath").GetComponent<babyCare> ().closelips;
					}

					GameObject.Find ("babycry").GetComponent<AudioSource> ().Stop ();
					// MoveShowerUp lifts the shower and unlocks the next step.
					StartCoroutine ("MoveShowerUp");

				}
			}
		}



			// The same fade for the second round, on "stitch" sprites; the end steps mirror the
			// fg1 branch.
			if (GameManager.Instance.fg2) {
				arr = GameObject.FindGameObjectsWithTag ("stitch");

				for (var a = 0; a < arr.Length; a++) {
				arr [a].GetComponent <SpriteRenderer>().color = new Color (1f, 1f, 1f, arr [a].GetComponent <SpriteRenderer>().color.a - .003f);
					if (GameManager.Instance.fg2 && arr [a].GetComponent <SpriteRenderer>().color.a <= .01f) {
					GameManager.Instance.fg2 = false;
					GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
						iTween.ScaleTo (GameObject.Find ("sinkwater"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f), "time", 2f, "easetype", iTween.EaseType.linear));
					if (GameManager.Instance.ctr2 == 1) {
						if (PlayerPrefs.GetInt ("gender1") == 0) {
							GameObject.Find ("exp1").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().closelips;

						} else if (PlayerPrefs.GetInt ("gender1") == 1) {
							GameObject.Find ("exp3").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().closelips;

						}
					} else if (GameManager.Instance.ctr2 == 2) 
					{
							GameObject.Find ("exp3").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().closelips;

					} 
					else if (GameManager.Instance.ctr2 == 3) {
							GameObject.Find ("exp2").GetComponent<SpriteRenderer>().sprite =GameObject.Find("bath").GetComponent<babyCare>().closelips;
					}

					GameObject.Find ("babycry").GetComponent<AudioSource> ().Stop ();

					StartCoroutine ("MoveShowerUp");
				}
			}
		}



		}

}
