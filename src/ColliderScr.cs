/*
 * Runs the steps of several drag-and-drop care minigames (bath, cleaning, cord clamping, checkup,
 * stitching) when a dragged object's trigger touches a target. OnTriggerEnter picks the step from
 * this object's name and the other collider's name or tag. Each step disables colliders so it
 * cannot fire twice, swaps sprites, and sets the baby's face sprite from GameManager.Instance.ctr2
 * and PlayerPrefs. It then waits, plays effects, moves objects with iTween, repositions the
 * guiding hand, and starts the next coroutine by name on the babyCare, babyCleaning, Checkup or
 * SurguryS component. Shared progress lives in GameManager.Instance counters, and every scene
 * object is looked up with GameObject.Find, so each named object must exist and be active when its
 * step runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class ColliderScr : MonoBehaviour {

	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger callback as a coroutine, so each wait
	/// pauses only the branch that matched. The branches are separate ifs, not else-ifs, but every
	/// one tests a different name for this object, so at most one branch runs per call.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		// Both colliders are disabled before the one-second wait so this pair cannot trigger again
		// meanwhile. Hiding this sprite and showing the target's makes the piece look as if it
		// dropped into place.
		if (this.gameObject.transform.name == "chusni1" && other.transform.name == "chusni2") {
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;

			// The face renderer depends on ctr2: 1 with gender1 0 gives exp1, 1 with gender1 1
			// gives exp3, 2 gives exp3, 3 gives exp2; any other value leaves the face unchanged.
			if (GameManager.Instance.ctr2==1) {
				if (PlayerPrefs.GetInt ("gender1") == 0) {
					GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().closelips;
				} else if (PlayerPrefs.GetInt ("gender1") == 1) {
					GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().closelips;
				}
			} else if (GameManager.Instance.ctr2==2) {
					GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().closelips;

			}else if(GameManager.Instance.ctr2==3) {
				GameObject.Find ("exp2").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().closelips;
			
			}

			GameObject.Find ("babycry").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator> ().enabled = false;
			// Removing Drag1 keeps the player from dragging the piece away before it is tweened
			// out.
			Destroy (this.gameObject.GetComponent<Drag1> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
			// After the wait, the piece slides to local (5.8, -2.62) in 0.2 s. babyCare then
			// starts moveNext by name, so that coroutine's name must match exactly.
			iTween.MoveTo (this.gameObject, iTween.Hash ("x", 5.8f, "y", -2.62f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("bath").GetComponent<babyCare> ().StartCoroutine ("moveNext");
			}
		// The sheet step waits 1 s, tweens to (8.1, -2.38), and waits 0.3 s more. It then makes
		// sheet2 tappable again with a larger collider and its tk2dButton, and points the hand at
		// it.
		if (this.gameObject.transform.name == "sheet1" && other.transform.name == "sheet2") {
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			iTween.Stop(GameObject.Find ("bath").GetComponent<babyCare> ().hand);

			Destroy (this.gameObject.GetComponent<Drag1> ());
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (this.gameObject, iTween.Hash ("x", 8.1f, "y", -2.38f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.3f);
			// The Vector2 converts implicitly to a Vector3 with z set to 0, so the box becomes 3
			// by 3 with zero depth.
			other.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (3f, 3f);
			other.gameObject.GetComponent<BoxCollider> ().enabled = true;
			other.gameObject.GetComponent<tk2dButton> ().enabled=true;
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (2.2f, 1.4f);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator>().enabled=true;
		}
		//soap bubbles
		if (this.gameObject.transform.name == "soap1" && other.transform.tag == "bubbles") {
			if (GameManager.Instance.ctr2==1) {
				// With ctr2 1, only baby 1 lets gender1 choose between exp1 and exp3; any other
				// baby value uses exp1.
				if (PlayerPrefs.GetInt ("baby") == 1) {
					if (PlayerPrefs.GetInt ("gender1") == 0) {
						GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().openlip;
					} else if (PlayerPrefs.GetInt ("gender1") == 1) {
						GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().openlip;
					}
				} else {
					GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().openlip;
				}
			} else if (GameManager.Instance.ctr2==2) {
				GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().openlip;

			}else if(GameManager.Instance.ctr2==3) {
				GameObject.Find ("exp2").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("bath").GetComponent<babyCare> ().openlip;

			}
			GameObject.Find ("babycry").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;

			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			GameManager.Instance.noOfBubbles++;
		}
		//baby cleaning 
		if (this.gameObject.transform.name == "bandage1" && other.transform.tag == "bandage") {
			if (GameManager.Instance.ctr2==1) {
				GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().closelips;

			} else if (GameManager.Instance.ctr2==2) {
				GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().closelips;

			}else if(GameManager.Instance.ctr2==3) {
				GameObject.Find ("exp2").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().closelips;

			}
			GameObject.Find ("babycry").GetComponent<AudioSource> ().Stop ();

			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("particle2").GetComponent<AudioSource> ().Play ();
			Destroy (this.gameObject.GetComponent<Drag1> ());
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.SetActive (false);
			iTween.Stop(GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand);
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
			// Only x is passed, so iTween leaves the other axes where they are.
			iTween.MoveTo (this.gameObject, iTween.Hash ("x", -7.34f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			MainScr.apriciationSounds ();
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			// resetSetting starts only while more babies remain: baby 2 with ctr2 at most 2, or
			// baby 3 with ctr2 at most 3. For example, baby 2 with ctr2 3 starts only jumpBaby.
			if (PlayerPrefs.GetInt ("baby") == 2 && GameManager.Instance.ctr2 <= 2) {
				GameObject.Find ("babyClean").GetComponent<babyCleaning> ().StartCoroutine ("resetSetting");

			} else if (PlayerPrefs.GetInt ("baby") == 3 && GameManager.Instance.ctr2 <= 3) {
				GameObject.Find ("babyClean").GetComponent<babyCleaning> ().StartCoroutine ("resetSetting");
			}
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().StartCoroutine ("jumpBaby");
		}
		//surgury clamping  
		if(this.gameObject.transform.name == "cordtool" && other.transform.name == "cordclamp"){
			
			if (GameManager.Instance.ctr2==1) {
				GameObject.Find ("exp1").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().openlip;
			} else if (GameManager.Instance.ctr2==2) {
				GameObject.Find ("exp3").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().openlip;

			}else if(GameManager.Instance.ctr2==3) {
				GameObject.Find ("exp2").GetComponent<SpriteRenderer> ().sprite=GameObject.Find("babyClean").GetComponent<babyCleaning> ().openlip;

			}
			GameObject.Find ("babycry").GetComponent<AudioSource> ().Play ();
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.gameObject.GetComponent<Drag1> ());
			// Stopping the clamp's running tweens first keeps them from overriding the scale reset
			// to (1, 1, 1) that follows.
			iTween.Stop (other.gameObject);
			iTween.ScaleTo (GameObject.Find ("cordclamp"), iTween.Hash ("scale",new Vector3(1f,1f,1f),  
				"time", 0.1f, 
				"easetype", iTween.EaseType.linear));
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			other.GetComponent<SpriteRenderer> ().enabled = false;
			other.transform.GetChild (0).gameObject.SetActive (false);
			other.gameObject.transform.localPosition = new Vector2 (-2.77f, 1.6f);
			GameObject.Find ("clipS").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.GetComponent<Animator> ().enabled = false;
			iTween.Stop(GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand);
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.SetActive (false);
			GameObject.Find ("scissor").GetComponent<BoxCollider> ().enabled = true;
			// A 1 s ping-pong scale loop between 1 and 1.2 keeps pulsing the scissor until some
			// other code stops it.
			iTween.ScaleTo (GameObject.Find ("scissor"), iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),  
				"time", 1f, 
				"easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.transform.localPosition = new Vector3 (-0.17f, -4.33f);
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.SetActive (true);
			GameObject.Find ("babyClean").GetComponent<babyCleaning> ().hand.GetComponent<Animator> ().enabled = true;
		}
		//Cheakup thermometer
		if (this.gameObject.transform.name == "tip" && other.transform.name == "lips") {
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive (false);
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Checkup").GetComponent<Checkup> ().lip2;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Checkup").GetComponent<Checkup> ().lip1;
			// Deactivating the parent also deactivates this object and stops its coroutines. The
			// lines below still run because no yield comes before them, so the Checkup coroutines
			// are started on Checkup's own object.
			this.gameObject.transform.parent.gameObject.SetActive (false);
			GameObject.Find ("ther1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Checkup").GetComponent<Checkup> ().StartCoroutine ("MoveMomHands");
			GameObject.Find ("Checkup").GetComponent<Checkup> ().StartCoroutine ("checktemperature");
		}

		// This branch removes Drag rather than Drag1. It parks the oxygen piece at (0.77, 0.04)
		// and shows the tool and its first child. After 1 s it moves the hand to (0.97, 0.6) and
		// enables the uper button.
		if (this.gameObject.transform.name == "oxygen" && other.transform.name == "oxygenTool") {
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (this.gameObject.GetComponent<Drag> ());
			this.gameObject.transform.localPosition = new Vector2 (0.77f, 0.04f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive (false);
			iTween.Stop(GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
			MainScr.effectSounds ();
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			other.gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (0.97f, 0.6f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive (true);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.GetComponent<Animator>().enabled=true;
			GameObject.Find ("uper").GetComponent<tk2dButton>().enabled=true;
		}

		// Each stitch's collider is disabled once it is counted, so stitchno rises once per
		// stitch. The parent's Animator is enabled on every stitch.
		if (this.gameObject.transform.name == "stcoll" && other.transform.tag == "stitch") {
			this.gameObject.transform.parent.gameObject.GetComponent<Animator> ().enabled=true;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stitchS").GetComponent<AudioSource> ().Play ();
			GameManager.Instance.stitchno++;
			// Only the seventh stitch finishes the step. It removes the machine's drag, disables
			// this collider, turns scrolling back on and tweens the machine to (6.62, -2.45) over
			// 1 s. After the tween it shows completion effects and makes the spray button pulse.
			if (GameManager.Instance.stitchno == 7) {
				Destroy (GameObject.Find ("stMachine").GetComponent<Drag> ());
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Sur").GetComponent<SurguryS> ().scrollBar.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("stMachine"), iTween.Hash ("x", 6.62f,"y",-2.45f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				MainScr.moveSounds ();
				yield return new WaitForSeconds (1f);
				GameObject.Find ("taskComp").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("taskS").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("spray").GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (GameObject.Find ("spray"), iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),  
					"time", 1f, 
					"easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
				GameObject.Find ("Sur").GetComponent<SurguryS> ().hand.SetActive (false);
				iTween.Stop(GameObject.Find ("Sur").GetComponent<SurguryS> ().hand);
			}
		}
	}
}
