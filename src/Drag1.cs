/*
 * Lets the player drag a sprite with the mouse and runs a care step picked by the object's name.
 * OnMouseDown records the grab offset and start position, swaps sprites, plays particles and sets
 * up the guide hand taken from the babyCleaning or babyCare object. OnMouseDrag moves the object
 * with the pointer; inside a per-name rectangle of local space a step either completes at once or
 * builds up alpha over rubbing frames. OnMouseUp snaps the object back and restores idle cues; a
 * completed step destroys this component, ending all three handlers for that object.
 */
using System;
using UnityEngine;
/// <summary>
/// The mouse callbacks only fire for an object with a collider under the pointer, so Unity adds a
/// BoxCollider when none exists.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class Drag1 : MonoBehaviour {
	/// <summary>
	/// Raised after the grab offset is stored and before any per-name handling; each event is null
	/// with no subscribers, hence the null checks.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	/// <summary>
	/// Raised on release before the object snaps back to its start position.
	/// </summary>
	public event Action ActionUpEvent;
	/// <summary>
	/// Private and never written in this class, so the depth passed to ScreenToWorldPoint is 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Object position minus pointer world point at press, added back each drag frame so the object
	/// keeps its grab point; e.g. object at (2,1) and pointer at (1.5,1) give (0.5,0), and a
	/// pointer at (3,1) then places the object at (3.5,1).
	/// </summary>
	private Vector3 offset;
	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		if (ActionDownEvent != null)
			ActionDownEvent();
		// The start position lives in the shared singleton rather than in this component, and
		// OnMouseUp snaps back to it; pressing another draggable overwrites it.
		GameManager.Instance.is_old_position = gameObject.transform.position;

		// In build index 6 the scroll panel is switched off while dragging so the drag does not
		// also move it; OnMouseUp switches it back on.
		if (Application.loadedLevel == 6) {

			babyCare.pan1.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = false;
		}
		// Picking up the clamp sets its scale to 1 in 0.1 s (the release pulse grows it to 1.2),
		// shows the corduper sprite and first child, and swaps the hand's Animator for a looping
		// iTween move to local (1.15,-2.72); OnMouseUp undoes each of these.
		if (gameObject.transform.name == "cordclamp") {
			#region Instance1 drag objects
			GameObject.Find ("cordPar").GetComponent<ParticleSystem>().Play();
			MainScr.ClickSounds ();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
			gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("babyClean").GetComponent<babyCleaning>().corduper;
			gameObject.transform.GetChild(0).gameObject.SetActive (true);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled=false;
			iTween.MoveTo(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand,iTween.Hash("x",1.15f,"y",-2.72f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

			#endregion
		}
		// Same pickup as the clamp with the sciUpper sprite and its own particle object; the hand
		// loops to the same target.
		if (gameObject.transform.name == "scissor") {
			GameObject.Find ("sciPar").GetComponent<ParticleSystem>().Play();
			MainScr.ClickSounds ();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
			gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("babyClean").GetComponent<babyCleaning>().sciUpper;
			gameObject.transform.GetChild(0).gameObject.SetActive (true);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled=false;
			iTween.MoveTo(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand,iTween.Hash("x",1.15f,"y",-2.72f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));


		}

		// The tube uses the hand's Animator instead of an iTween loop, starting it from local
		// (1.15,-2.16).
		if (gameObject.transform.name == "tube3") {
			MainScr.ClickSounds ();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.transform.localPosition = new Vector3(1.15f,-2.16f);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(true);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled = true;
		}

		// While the tissue or bandage is held the hand is hidden and its tween stopped; OnMouseUp
		// shows it again with a fresh loop.
		if (gameObject.transform.name == "tissue" || gameObject.transform.name == "bandage1") {
			if (gameObject.transform.name == "tissue") {
				GameObject.Find ("tisPar2").GetComponent<ParticleSystem>().Play();
				MainScr.ClickSounds ();
			} else if (gameObject.transform.name == "bandage1") {
				GameObject.Find ("banPar2").GetComponent<ParticleSystem>().Play();
				MainScr.ClickSounds ();
			}
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(false);
			iTween.Stop(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand);
		}
		#region First instance in Bath
		// Bath steps use the hand on the "bath" babyCare object, not the babyCleaning one; for the
		// soap it is placed at (0.7,1.55) and animated while held.
		if (gameObject.transform.name == "soap1") {

			GameObject.Find ("Gudsoap").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (0.7f, 1.55f);  
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator> ().enabled = true;

		}

		#endregion

		#region third Instance of Bah
		// Shampoo, sponge and sheet all hide the bath hand and stop its tween while held.
		if (gameObject.transform.name == "shampoo1") {
			GameObject.Find("shPar2").GetComponent<ParticleSystem>().Play();

			MainScr.ClickSounds ();
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			iTween.Stop(GameObject.Find("bath").GetComponent<babyCare>().hand);
		}

		if (gameObject.transform.name == "shampoohand" || gameObject.transform.name == "sheet1") {		
			MainScr.ClickSounds ();
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			iTween.Stop(GameObject.Find("bath").GetComponent<babyCare>().hand);
		}
		#endregion
		// The pacifier shows the hand at (1.2,2.31) during the drag; OnMouseUp hides it.
		if (gameObject.transform.name == "chusni1") {
			GameObject.Find("chusPar2").GetComponent<ParticleSystem>().Play();
			MainScr.ClickSounds ();
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (1.2f, 2.31f);
 			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator> ().enabled = true;

		}

		}

	/// <summary>
	/// Runs every frame while the button stays down after a press on this collider.
	/// </summary>
	void OnMouseDrag(){
		Vector3 curScreenPoint=new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		transform.position=curPosition;

		if (ActionMoveEvent != null)
			ActionMoveEvent ();
		#region checking the cord and cutting the clamp
		// The nested tests form an open rectangle in local space, here -0.63<x<1.27 and
		// 1.33<y<3.13; e.g. local (0.2,2.0) passes and the cut runs on that same frame.
		if (gameObject.transform.name == "scissor") {
			if (gameObject.transform.localPosition.x > -0.63f) {
				if (gameObject.transform.localPosition.x < 1.27f) {
					if (gameObject.transform.localPosition.y > 1.33f) {
						if (gameObject.transform.localPosition.y < 3.13f) {
							// Destroy takes effect at the end of the frame, so the rest of this
							// block still runs; afterwards no drag or release handling happens
							// here, and the tween to (0.2,3.13) decides where the scissor rests
							// instead of the snap-back.
							Destroy (gameObject.GetComponent<Drag1> ());
							iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
							iTween.MoveTo(gameObject,iTween.Hash("x",0.2f,"y",3.13f,"time",0.5f,"islocal", true,"easetype",iTween.EaseType.linear));
							GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(false);
							iTween.Stop(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand);
							GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled = false;
							// The coroutine is started by name on babyCleaning, so this string
							// must match a coroutine method there.
							GameObject.Find ("babyClean").GetComponent<babyCleaning> ().StartCoroutine("cutCord");
	
	
	
						}
					}
	
				}
			}
		}

		#endregion
		// Single-frame completion like the scissor, with -0.72<x<1.56 and -2.79<y<-0.62; the tube
		// then tweens to (-0.66,-0.7) and showInd starts.
		if (gameObject.transform.name == "tube3") {
			if (gameObject.transform.localPosition.x > -0.72f) {
				if (gameObject.transform.localPosition.x < 1.56f) {
					if (gameObject.transform.localPosition.y > -2.79f) {
						if (gameObject.transform.localPosition.y < -0.62f) {
							Destroy (gameObject.GetComponent<Drag1> ());
							iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
							GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(false);
							iTween.MoveTo(gameObject,iTween.Hash("x",-0.66f,"y",-0.7f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
							GameObject.Find("babyClean").GetComponent<babyCleaning>().StartCoroutine("showInd");
						}
					}
				}
			}
		}

		// Rubbing counts only inside the rectangle and only on frames where hasChanged is set; the
		// flag is cleared at the end so a later frame counts only after the transform changes
		// again.
		if (gameObject.transform.name == "tissue") {
			if (gameObject.transform.localPosition.x > -0.47f) {
				if (gameObject.transform.localPosition.x < 1.16f) {
					if (gameObject.transform.localPosition.y > -2.18f) {
						if (gameObject.transform.localPosition.y < -0.9f && gameObject.transform.hasChanged) {
							if(gameObject.transform.hasChanged){
								// Each counted frame lowers the gel alpha by 0.003 and forces its
								// RGB to white; from alpha 1, reaching 0.01 takes about 330
								// counted frames ((1-0.01)/0.003).
								GameObject.Find ("gel").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, GameObject.Find ("gel").GetComponent<SpriteRenderer> ().color.a - 0.003f);
								GameObject.Find ("tisueRub").GetComponent<AudioSource> ().Play ();
								if (GameObject.Find ("gel").GetComponent<SpriteRenderer> ().color.a <= 0.01f) {
									GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(false);
									iTween.Stop(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand);
									Destroy (gameObject.GetComponent<Drag1> ());
									GameObject.Find ("babyClean").GetComponent<babyCleaning> ().StartCoroutine ("Movetissueback");	
								}
							}

							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
		}
	
		#region  2nd process in Bath
		// Records whether this frame is inside the rubbing area; when it is not, the lather
		// particles stop and soapFlag is set again.
		if (gameObject.transform.name == "soap1") {
			bool soapRubbing = false;
			if (gameObject.transform.localPosition.x > -1.47f) {
				if (gameObject.transform.localPosition.x < 1.63f) {
					if (gameObject.transform.localPosition.y > 0.48f) {
						if (gameObject.transform.localPosition.y < 5.35f && gameObject.transform.hasChanged) {
							soapRubbing = true;
							// soapFlag acts as a one-shot latch so Play runs once on entering the
							// area rather than restarting the particles every frame; it is set
							// back to true on leaving the area or on release.
							if (GameManager.Instance.soapFlag) {
								GameObject.Find ("soapPar2").GetComponent<ParticleSystem> ().Play ();
								GameManager.Instance.soapFlag = false;
							}
							if (gameObject.transform.hasChanged) {
								GameObject.Find ("soaprub").GetComponent<AudioSource> ().Play ();
								// Bubbles are found by tag on every counted frame, and each gains
								// 0.003 alpha per frame.
								GameObject[] bubbles = GameObject.FindGameObjectsWithTag ("bubbles");
								bool soapDone = false;
								for (int i = 0; i < bubbles.Length; i++) {
									bubbles [i].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, bubbles [i].GetComponent<SpriteRenderer> ().color.a + 0.003f);
									// Finishing needs one bubble at alpha 0.99 or more and the
									// tagged count to equal GameManager.noOfBubbles; until both
									// hold no finish happens. soapDone keeps the finish to one
									// run, while the loop still raises the remaining bubbles.
									if (!soapDone && (bubbles [i].GetComponent<SpriteRenderer> ().color.a >= 0.99f) && (GameManager.Instance.noOfBubbles == bubbles.Length)) {
										soapDone = true;
										Destroy (gameObject.GetComponent<Drag1> ());

		
										GameObject.Find ("soapPar2").GetComponent<ParticleSystem> ().Stop ();
										GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
										GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator> ().enabled = false;
										iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.1f,"easetype",iTween.EaseType.linear));
										// With this component destroyed, this tween to
										// (-7.23,1.82) sets where the soap ends up.
										iTween.MoveTo(gameObject,iTween.Hash("x",-7.23f,"y",1.82f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

										MainScr.moveSounds ();
										GameObject.Find ("bath").GetComponent<babyCare> ().StartCoroutine ("ActiveShowerbutton");
									}
								}	
							}

							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
			if (!soapRubbing) {
				GameObject.Find ("soapPar2").GetComponent<ParticleSystem> ().Stop ();
				GameManager.Instance.soapFlag = true;
			}
		}
		#endregion
		#region third instance in Bath
		// Entering -1.53<x<2.67, 3.3<y<5.78 completes at once: the bottle tweens to (1.23,5.11),
		// tilts to 33.037 degrees about z, and Activebottlebtn starts on babyCare.
		if (gameObject.transform.name == "shampoo1") {

			if (gameObject.transform.localPosition.x>-1.53f) {
				if (gameObject.transform.localPosition.x < 2.67f) {
					if (gameObject.transform.localPosition.y >3.3f) {
						if (gameObject.transform.localPosition.y < 5.78f) {
							iTween.MoveTo(gameObject,iTween.Hash("x",1.23f,"y",5.11f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear));
							iTween.RotateTo(gameObject,iTween.Hash("z",33.037f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear));
							MainScr.effectSounds ();
							GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
							iTween.Stop(GameObject.Find("bath").GetComponent<babyCare>().hand);
							Destroy (gameObject.GetComponent<Drag1> ());
							 GameObject.Find ("bath").GetComponent<babyCare> ().StartCoroutine ("Activebottlebtn");






						}
					}
				}
			}

		}
		if (gameObject.transform.name == "shampoohand") {
			// The crying sound plays on every drag frame of the sponge, inside the rubbing area or
			// not.
			GameObject.Find("babycry").GetComponent<AudioSource>().Play();
			bool spongeRubbing = false;
			if (gameObject.transform.localPosition.x > -1.1f) {
				if (gameObject.transform.localPosition.x < 0.93f) {
					if (gameObject.transform.localPosition.y >4.25f) {
						// Same hasChanged gating and latch as the soap, using spongeflag and the
						// shhandPar particles.
						if (gameObject.transform.localPosition.y < 5.64f && gameObject.transform.hasChanged) {
							spongeRubbing = true;
							if (GameManager.Instance.spongeflag) {
								GameObject.Find("shhandPar").GetComponent<ParticleSystem>().Play();
								GameManager.Instance.spongeflag = false;	
							}
							if (gameObject.transform.hasChanged) {
								GameObject.Find("soaprub").GetComponent<AudioSource>().Play();
							
								// ctr2 and the saved gender1 pref pick which expression sprite
								// gets openlip: ctr2 1 uses exp1 for gender1 0 or exp3 for 1, ctr2
								// 2 uses exp3, ctr2 3 uses exp2; any other value changes none.
								if(GameManager.Instance.ctr2==1){
									if(PlayerPrefs.GetInt("gender1")==0){
										GameObject.Find("exp1").GetComponent<SpriteRenderer>().sprite=GameObject.Find("bath").GetComponent<babyCare>().openlip;
									}
									else if(PlayerPrefs.GetInt("gender1")==1){
										GameObject.Find("exp3").GetComponent<SpriteRenderer>().sprite=GameObject.Find("bath").GetComponent<babyCare>().openlip;
									}
								}else if(GameManager.Instance.ctr2==2){
									GameObject.Find("exp3").GetComponent<SpriteRenderer>().sprite=GameObject.Find("bath").GetComponent<babyCare>().openlip;
								}else if(GameManager.Instance.ctr2==3){
									GameObject.Find("exp2").GetComponent<SpriteRenderer>().sprite=GameObject.Find("bath").GetComponent<babyCare>().openlip;
								}
								GameObject[] stitches = GameObject.FindGameObjectsWithTag ("stitch");
								bool spongeDone = false;

								// Inside the loop shamdrop loses 0.003 alpha per stitch, so with 4
								// stitches it fades 0.012 per counted frame while each stitch
								// gains 0.003. Unlike the soap, one stitch at 0.99 finishes the
								// step, with no count check.
								for (int i = 0; i < stitches.Length; i++) {
									stitches [i].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, stitches [i].GetComponent<SpriteRenderer> ().color.a + 0.003f);
									GameObject.Find ("shamdrop").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, GameObject.Find ("shamdrop").GetComponent<SpriteRenderer> ().color.a - 0.003f);
									if (!spongeDone && stitches [i].GetComponent<SpriteRenderer> ().color.a >= 0.99f) {
										spongeDone = true;
										GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
										iTween.Stop(GameObject.Find("bath").GetComponent<babyCare>().hand);
										Destroy (gameObject.GetComponent<Drag1> ()); 
										GameObject.Find ("bath").GetComponent<babyCare> ().StartCoroutine ("MoveshampooHandBack");

									}
								}
							}
						
							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
			// Leaving the area stops the sponge particles and rearms spongeflag so they play again
			// on re-entry.
			if (!spongeRubbing) {
				GameObject.Find("shhandPar").GetComponent<ParticleSystem>().Stop();
				GameManager.Instance.spongeflag = true;
			}

		}
	}
	#endregion

	void OnMouseUp(){
		Cursor.visible = true;

		if (ActionUpEvent != null)
			ActionUpEvent ();
		// Every release returns the object to the position saved in OnMouseDown, whatever it was
		// dropped on.
		gameObject.transform.position = GameManager.Instance.is_old_position;

		if (Application.loadedLevel == 6) {
			babyCare.pan1.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
		}

		if (gameObject.transform.name == "chusni1") {
			GameObject.Find("bath").GetComponent<babyCare>().hand.SetActive(false);
			// Ping-pong scaling between the current scale and 1.2 each second serves as an idle
			// cue; the next press sets scale back to 1.
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
		}

		// The hand appears at (2,-2.4) and loops toward (0.6,1.4) to show where the sheet should
		// go.
		if (gameObject.transform.name == "sheet1") {
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (2f, -2.4f);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			iTween.MoveTo(GameObject.Find("bath").GetComponent<babyCare>().hand,iTween.Hash("x",0.6f,"y",1.4f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			
		}

		// Release stops the sponge particles and rearms spongeflag, the same as leaving the
		// rubbing area.
		if (gameObject.transform.name == "shampoohand") {
			GameObject.Find("shhandPar").GetComponent<ParticleSystem>().Stop();
			GameManager.Instance.spongeflag = true;
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (-1.1f, -3.7f);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			iTween.MoveTo(GameObject.Find("bath").GetComponent<babyCare>().hand,iTween.Hash("x",1.6f,"y",4.1f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
		}

		// After a failed pour the hand loops from (3.28,-3.42) to (2.14,4.07), toward the shampoo
		// target rectangle.
		if (gameObject.transform.name == "shampoo1") {
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.transform.localPosition = new Vector3 (3.28f, -3.42f);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (true);
			iTween.MoveTo(GameObject.Find("bath").GetComponent<babyCare>().hand,iTween.Hash("x",2.14f,"y",4.07f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	
		}

		#region Instance3  drag objects
		// Undoes the clamp pickup: icon sprite back, child hidden, pulse restarted, hand tween
		// stopped and the hand handed back to its Animator at (-1.7,-4.2).
		if (gameObject.transform.name == "cordclamp") {
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("babyClean").GetComponent<babyCleaning>().cordicon;
			gameObject.transform.GetChild(0).gameObject.SetActive (false);
			iTween.Stop(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.transform.localPosition = new Vector3(-1.7f,-4.2f);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled=true;
		}




		// Same undo for the scissor, with the hand reset to (-0.17,-4.33).
		if (gameObject.transform.name == "scissor") {
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("babyClean").GetComponent<babyCleaning>().sciIcon;

			gameObject.transform.GetChild(0).gameObject.SetActive (false);
			iTween.Stop(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.transform.localPosition = new Vector3(-0.17f,-4.33f);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled=true;
		}


		// Releasing the tube before it completes hides the hand and stops its Animator, leaving
		// only the pulse as a cue.
		if (gameObject.transform.name == "tube3") {
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(false);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.GetComponent<Animator>().enabled = false;
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
	
		// The hand reappears and loops from (-0.99,-4.1) to (1,-2.6), toward the tissue rub area.
		if (gameObject.transform.name == "tissue") {
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.transform.localPosition= new Vector3(-0.99f,-4.1f);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand,iTween.Hash("x",1f,"y",-2.6f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		if (gameObject.transform.name == "bandage1") {
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.transform.localPosition= new Vector3(-1.62f,-2.46f);
			GameObject.Find("babyClean").GetComponent<babyCleaning>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find("babyClean").GetComponent<babyCleaning>().hand,iTween.Hash("x",1.03f,"y",-2.46f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		}
		#endregion

		#region second instance in bath
		// Release stops the lather, rearms soapFlag, restarts the pulse and hides the bath hand.
		if (gameObject.transform.name == "soap1") {
			GameObject.Find ("soapPar2").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.soapFlag = true;
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.SetActive (false);
			GameObject.Find ("bath").GetComponent<babyCare> ().hand.GetComponent<Animator> ().enabled = false;

		}
		#endregion
	
	}

}
