/*
 * Lets the player drag a collider-bearing object with the mouse, and uses those drags to run a
 * scripted sequence of scene steps. OnMouseDown records the grab offset and, for every object
 * except the one named "Mouse", stores the start position in GameManager.Instance.is_old_position.
 * OnMouseDrag moves the object each frame and, depending on the object's name, checks its local
 * position against a fixed rectangle to advance or finish a step. OnMouseUp puts the object back
 * at the stored position and restarts the guide-hand animations. A finished step destroys this
 * component and starts a coroutine by name on Checkup or SurguryS, so each object finishes its
 * step once; the GameManager counters ct2, ct3, ctr2 and spNo carry progress across frames and
 * drags.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// attribute makes sure the object has one.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Only the z component is read, as the depth passed to ScreenToWorldPoint in both OnMouseDown
	/// and OnMouseDrag. The two calls must use the same depth, or the stored offset no longer
	/// matches the dragged point.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Object position minus the cursor's world point at the moment of the press. It is added back
	/// on every drag frame so the object keeps the point where it was grabbed. Example: object at
	/// (1,2) and cursor at (0.5,2) give an offset of (0.5,0); moving the cursor to (1.5,1) then
	/// places the object at (2,1).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// These are raised on press, on every drag frame after the object has moved, and on release.
	/// Each call is null-checked, so having no subscribers is allowed.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// The offset is computed before anything else, and then the start position is saved. The name
	/// checks below are independent ifs, not else-ifs, so an object can match more than one;
	/// "stMachine" runs both its block here and a later one.
	/// </summary>
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));
		// The object named "Mouse" is left out because OnMouseUp does not return it to its start.
		// It stays where it is released and is kept inside bounds by OnMouseDrag instead.
		if (transform.name!="Mouse") {
			// This is a single shared field, so each press on any Drag object overwrites the value
			// the previous press stored.
			GameManager.Instance.is_old_position = gameObject.transform.position;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
		// In the scene with build index 4, the ScrollRect is disabled while an object is held, so
		// the scroll view does not respond to the same drag. OnMouseUp enables it again, and so
		// does the lasertool step.
		if (Application.loadedLevel==4) {
			GameObject.Find ("Sur").GetComponent<SurguryS>().scrollBar.GetComponent<UnityEngine.UI.ScrollRect>().enabled=false;
		}
		// Hides the SurguryS guide hand and stops its tween; OnMouseUp shows it again and restarts
		// a ping-pong move.
		if (transform.name=="stMachine") {
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
			iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
		}
		// Stops the hand's tween, places it, and hands control to its Animator. OnMouseUp does the
		// reverse: it disables the Animator and restarts a looping MoveTo.
		if (transform.name=="thm") {
			iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (1.07f,2.04f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.GetComponent<Animator> ().enabled = true;

		}
		// Sets the scale to 1 over 0.01 seconds; the 1.1 pulse that OnMouseUp starts would
		// otherwise still be running while the object is held.
		if (transform.name=="oxygen") {
			GameObject.Find ("oxPar").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("dragordrop").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1, 1, 1),"time",0.01f,"easetype", iTween.EaseType.linear));
			iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (1.05f,1.94f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.GetComponent<Animator> ().enabled=true;
		}
		// These two objects and gelhand below only hide the guide hand here; their rubbing
		// progress is tracked in OnMouseDrag.
		if (transform.name=="jelhand"||transform.name=="tissue") {
			MainScr.ClickSounds ();
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive(false);
			iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
		}
		if (transform.name=="gelhand") {
			MainScr.ClickSounds ();
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
			iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
		}
		// Swaps the lips sprite to shocklip, starts the particle effect and the scan sound, and
		// shows the first two child sprites. OnMouseUp reverses each of these. GetChild throws if
		// the object has fewer than two children.
		if (transform.name == "Mouse") 
		{

			GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Checkup").GetComponent<Checkup> ().shocklip;
			GameObject.Find ("msPar").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("ultrasound_scan").GetComponent<AudioSource> ().Play ();
			gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled=true;
			gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		// Plays a particle effect and a click, then hides and stops the SurguryS hand for the
		// rubbing step.
		if (transform.name=="tissue2") {
			GameObject.Find ("tisPar2").GetComponent<ParticleSystem>().Play();
			MainScr.ClickSounds ();
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
			iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
		}
		// ctr2 selects the phase. In phase 1 the hand is moved to a new spot and its Animator is
		// turned on; in phase 2 the hand is hidden. For any other value the hand stays stopped
		// where it is.
		if (transform.name=="cottonb2") {
			GameObject.Find ("ctPar2").GetComponent<ParticleSystem>().Play();
			MainScr.ClickSounds ();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1, 1, 1),"time",0.2f,"easetype", iTween.EaseType.linear));
			iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
			if (GameManager.Instance.ctr2==1) {
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-1.35f,-1.13f);
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.GetComponent<Animator> ().enabled = true;
			}
			else if (GameManager.Instance.ctr2==2) {
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
			}

		}
		// Hides the hand during spraying; OnMouseUp brings it back and stops the spray effects.
		if (transform.name=="spraybottle") {
			MainScr.ClickSounds ();
			iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);

		}
		// Plays a particle effect and sets the scale to 1, cancelling the 1.2 pulse that OnMouseUp
		// starts.
		if (transform.name=="band11") {
			MainScr.ClickSounds ();
			GameObject.Find ("banPar2").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1, 1, 1),"time",0.1f,"easetype", iTween.EaseType.linear));
		}
		if (transform.name=="lasertool") {
			MainScr.ClickSounds ();
			GameObject.Find ("laserPar2").GetComponent<ParticleSystem>().Play();

		}
		// This second stMachine match runs after the earlier one, adding a click sound and a
		// particle effect.
		if (transform.name=="stMachine") {
			MainScr.ClickSounds ();
			GameObject.Find ("stPar2").GetComponent<ParticleSystem>().Play();

		}
		// These two tools only get a sound on press; their drop zones are checked in OnMouseDrag.
		if (transform.name=="marker1"||transform.name=="cutter1") {
			GameObject.Find ("dragordrop").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Unity calls this every frame while the button is held after a press on this collider. The
	/// move happens first, so every zone test below sees the new position. Each zone is four nested
	/// strict comparisons on localPosition, meaning relative to the parent, while the move itself
	/// sets the world position.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The current cursor point, converted at the same depth as the press, plus the grab
		// offset.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	
		transform.position = curPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}

		// Once the tube's local position is inside the rectangle x (-1.21, 1.37), y (-1.94, 0.76),
		// the tube is snapped to a fixed spot and the hand is stopped. The component is then
		// destroyed and ShowHand2 is started by name on Checkup. Destroy takes effect at the end
		// of the frame, so OnMouseUp never runs for this drag and the snapped position is kept
		// rather than reset.
		if (transform.name=="tube2") {
			if (gameObject.transform.localPosition.x > -1.21f) {
				if (gameObject.transform.localPosition.x < 1.37f) {
					if (gameObject.transform.localPosition.y > -1.94f) {
						if (gameObject.transform.localPosition.y < 0.76f) {
							gameObject.transform.localPosition = new Vector3 (-0.76f,-0.94f,0f);
							GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive(false);
							iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Checkup").GetComponent<Checkup>().StartCoroutine ("ShowHand2");

						}
					}
				}
			}
		}

		// Same drop-and-snap step as tube2, but with a different rectangle and with SurguryS as
		// the target.
		if (transform.name=="tube3") {
			if (gameObject.transform.localPosition.x > -1.73f) {
				if (gameObject.transform.localPosition.x < 2.3f) {
					if (gameObject.transform.localPosition.y >1.14f) {
						if (gameObject.transform.localPosition.y < 2.03f) {
							gameObject.transform.localPosition = new Vector3 (-0.8f,1.8f,0f);
							GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
							iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("ShowHand2");

						}
					}
				}
			}
		}
		//jelhand
		if (transform.name=="jelhand") {
			if (gameObject.transform.localPosition.x > -1.06f) {
				if (gameObject.transform.localPosition.x < 1.32f) {
					if (gameObject.transform.localPosition.y > -1.98f) {
						if (gameObject.transform.localPosition.y < -0.22f && gameObject.transform.hasChanged) {

							GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Checkup").GetComponent<Checkup> ().stresslip;
							if (gameObject.transform.hasChanged&&GameManager.Instance.ct2<4) {
								
								// Color(1,1,1,a) also resets the RGB to white; only the alpha
								// carries state.
								GameObject.Find ("gel"+GameManager.Instance.ct2).GetComponent<SpriteRenderer>().color=new Color (1,1,1, GameObject.Find ("gel"+GameManager.Instance.ct2).GetComponent<SpriteRenderer>().color.a-0.008f);
								GameObject.Find ("rubbingtube").GetComponent<AudioSource>().Play();
								GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color=new Color (1, 1, 1, GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color.a+0.008f);
								if (GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color.a>=0.9f) {
									// MoveMomHands starts on the last crossfade, just before ct2
									// goes from 3 to 4.
									if (GameManager.Instance.ct2==3) {
										GameObject.Find ("Checkup").GetComponent<Checkup>().StartCoroutine("MoveMomHands");
									}
									GameManager.Instance.ct2+=1;
								}
							}
							// Unity sets hasChanged whenever the transform is modified, including
							// by the assignment at the top of this method. Clearing it here means
							// the next frame counts only if the transform is modified again.
							gameObject.transform.hasChanged=false;

							
							// This check sits outside the ct2<4 block, so it fires on the same
							// frame the counter reaches 4. Destroying the component stops any
							// further counting.
							if (GameManager.Instance.ct2==4) {
								GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive(false);
								iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("Checkup").GetComponent<Checkup>().StartCoroutine ("MovegelHand");
							}
						}
					}
				}
			}
		}
		//gelhand
		if (transform.name=="gelhand") {
			if (gameObject.transform.localPosition.x > -2.51f) {
				if (gameObject.transform.localPosition.x < 2.46f) {
					if (gameObject.transform.localPosition.y > -1.41f) {
						if (gameObject.transform.localPosition.y <2.07f && gameObject.transform.hasChanged) {
							if (gameObject.transform.hasChanged&&GameManager.Instance.ct2<4) {
								GameObject.Find ("rubbingtube").GetComponent<AudioSource>().Play();
								GameObject.Find ("gel"+GameManager.Instance.ct2).GetComponent<SpriteRenderer>().color=new Color (1, 1, 1, GameObject.Find ("gel"+GameManager.Instance.ct2).GetComponent<SpriteRenderer>().color.a-0.008f);
								GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color=new Color (1, 1, 1, GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color.a+0.008f);
								// While ct2 is 2, a MoveTo on ultraMac is issued on every counted
								// frame, not just once.
								if (GameManager.Instance.ct2==2) {
									iTween.MoveTo(GameObject.Find("ultraMac"), iTween.Hash("y", 5.63f,"time",2f,"islocal",true,"easetype", iTween.EaseType.linear));
								}
								// While ct2 is 3, baby1 and baby1_1 fade in by 0.003 per counted
								// frame, alongside the gel crossfade.
								if (GameManager.Instance.ct2==3) {
									GameObject.Find ("baby1").GetComponent<SpriteRenderer>().color=new Color (1, 1, 1, GameObject.Find ("baby1").GetComponent<SpriteRenderer>().color.a+0.003f);
									GameObject.Find ("baby1_1").GetComponent<SpriteRenderer>().color=new Color (1, 1, 1, GameObject.Find ("baby1_1").GetComponent<SpriteRenderer>().color.a+0.003f);
								}
								if (GameObject.Find ("gel"+(GameManager.Instance.ct2+1)).GetComponent<SpriteRenderer>().color.a>=0.99f) {
									
									GameManager.Instance.ct2+=1;
								}
							}
							gameObject.transform.hasChanged=false;


							if (GameManager.Instance.ct2==4) {
								GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
								iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("MovegelHand");
							}
						}
					}
				}
			}
		}

		//Mouse
		if (transform.name == "Mouse") {
			if (GameObject.Find ("Mouse").transform.position.x < -1f) {
				GameObject.Find ("Mouse").transform.position = new Vector2 (-1f, GameObject.Find ("Mouse").transform.position.y);
			}
			if (GameObject.Find ("Mouse").transform.position.x > 0.37f) {
				GameObject.Find ("Mouse").transform.position = new Vector2 (0.37f, GameObject.Find ("Mouse").transform.position.y);
			}
			if (GameObject.Find ("Mouse").transform.localPosition.y <- 1.67f) {
				GameObject.Find ("Mouse").transform.position = new Vector2 (GameObject.Find ("Mouse").transform.position.x,- 1.67f);
			}
			if (GameObject.Find ("Mouse").transform.localPosition.y > -0.76f) {
				GameObject.Find ("Mouse").transform.position = new Vector2 (GameObject.Find ("Mouse").transform.position.x,-0.76f);
			}
			// ct3 works as a one-time latch: the first drag frame raises it from 0 to 1 and starts
			// MoveUltraMac, and later frames skip this.
			if(GameManager.Instance.ct3==0)
			{
				GameManager.Instance.ct3++;
				GameObject.Find("Checkup").GetComponent<Checkup>().StartCoroutine("MoveUltraMac");
			}
		}
		//tissue
		if (transform.name=="tissue") {
			if (gameObject.transform.localPosition.x > -1.06f) {
				if (gameObject.transform.localPosition.x < 1.32f) {
					if (gameObject.transform.localPosition.y > -1.98f) {
						if (gameObject.transform.localPosition.y < -0.22f) {
						
							if (gameObject.transform.hasChanged) {
								GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color=new Color (1, 1, 1,GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color.a-0.005f);
								GameObject.Find ("tisueRub").GetComponent<AudioSource>().Play();
								if (GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color.a<=0.01f) {
	
									GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive(false);
									iTween.Stop (GameObject.Find ("Checkup").GetComponent<Checkup> ().hand);
									Destroy (gameObject.GetComponent<Drag>());
									GameObject.Find ("Checkup").GetComponent<Checkup>().StartCoroutine ("Movetissue");
	
								}
							}
							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
		}
		// gel4 and baby1 both fade by 0.003 per counted frame. From alpha 1, gel4 reaches 0.01 or
		// below after 330 frames; the step then plays the shine effect and sound and starts
		// Movetissue.
		if (transform.name=="tissue2") {
			if (gameObject.transform.localPosition.x > -2.27f) {
				if (gameObject.transform.localPosition.x < 2.44f) {
					if (gameObject.transform.localPosition.y > -1.36f) {
						if (gameObject.transform.localPosition.y < 1.63f) {
							if (gameObject.transform.hasChanged) {
								GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color=new Color (1, 1, 1,GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color.a-0.003f);
								GameObject.Find ("baby1").GetComponent<SpriteRenderer>().color=new Color (1, 1, 1,GameObject.Find ("baby1").GetComponent<SpriteRenderer>().color.a-0.003f);
								GameObject.Find ("tisueRub").GetComponent<AudioSource>().Play();

								if (GameObject.Find ("gel"+4).GetComponent<SpriteRenderer>().color.a<=0.01f) {
									GameObject.Find ("shine1").GetComponent<ParticleSystem>().Play();
									GameObject.Find ("particle1").GetComponent<AudioSource>().Play();
									GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
									iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
									Destroy (gameObject.GetComponent<Drag>());
									GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("Movetissue");

								}
							}
							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
		}
		//cottonb2
		if (transform.name=="cottonb2") {
			if (GameManager.Instance.ctr2==1) {
				if (gameObject.transform.localPosition.x > -3.92f) {
					if (gameObject.transform.localPosition.x < -0.68f) {
						if (gameObject.transform.localPosition.y > -3.81f) {
							if (gameObject.transform.localPosition.y <1.38f) {
								iTween.RotateTo(gameObject, iTween.Hash("z", 145.03f,"time",1f,"easetype", iTween.EaseType.linear));
								MainScr.effectSounds();
								iTween.MoveTo(gameObject, iTween.Hash("x", -2.18f, "y", 0.78f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
								print ("cottonb2 drag");
								Destroy (gameObject.GetComponent<Drag>());
								GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("dipCotton");

							}
						}
					}
				}
			}
			else if (GameManager.Instance.ctr2==2) {
				if (gameObject.transform.localPosition.x > -2.16f) {
					if (gameObject.transform.localPosition.x < 2.01f) {
						// The two y tests are written in reverse order, but together they still
						// mean y is between -2.54 and -1.61.
						if (gameObject.transform.localPosition.y <-1.61f) {
							if (gameObject.transform.localPosition.y >-2.54f && gameObject.transform.hasChanged) {
								print ("In rect");
								
								if (gameObject.transform.hasChanged) {
									// medl1 gains 0.005 alpha per counted frame; from 0 it passes
									// 0.99 after 198 frames, which ends the step with moveKnife.
									GameObject.Find ("medl1").GetComponent<SpriteRenderer>().color=new Color (1, 1, 1,GameObject.Find ("medl1").GetComponent<SpriteRenderer>().color.a+0.005f);
									GameObject.Find ("cottonRub").GetComponent<AudioSource>().Play();
									if (GameObject.Find ("medl1").GetComponent<SpriteRenderer>().color.a>=0.99f) {
										GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(false);
										iTween.Stop (GameObject.Find ("Sur").GetComponent<SurguryS>().hand);
										Destroy (gameObject.GetComponent<Drag>());
										GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("moveKnife");
									}
								}
								gameObject.transform.hasChanged=false;
							}
						}
					}
				}
			}
		}
		//marker1
		if (transform.name=="marker1") {
			if (gameObject.transform.localPosition.x > -2.64f) {
				if (gameObject.transform.localPosition.x < 2.65f) {
					if (gameObject.transform.localPosition.y > -1.69f) {
						if (gameObject.transform.localPosition.y <0.66f) {
							iTween.MoveTo(gameObject,iTween.Hash("x",-1.36f,"y",0.46f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
							iTween.Stop (GameObject.Find ("hand1"));
							GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find ("hand1").transform.localPosition = new Vector3 (-1.31f,-1.76f);
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("ShowInd");
						}
					}
				}
			}
		}
		//cutter1
		if (transform.name=="cutter1") {
			if (gameObject.transform.localPosition.x > -0.11f) {
				if (gameObject.transform.localPosition.x < 1.95f) {
					if (gameObject.transform.localPosition.y > -1.51f) {
						if (gameObject.transform.localPosition.y <0.64f) {
							iTween.MoveTo(gameObject,iTween.Hash("x",1.77f,"y",-1.7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
							GameObject.Find ("hand1").GetComponent<Animator>().enabled=false;
							GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find ("hand1").transform.localPosition = new Vector3 (2.29f,-1.67f);
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("ShowInd2");
						}
					}
				}
			}
		}
		//lasertool
		if (transform.name=="lasertool") {
			if (gameObject.transform.localPosition.x > 0.25f) {
				if (gameObject.transform.localPosition.x < 2.63f) {
					if (gameObject.transform.localPosition.y > -3.14f) {
						if (gameObject.transform.localPosition.y <-0.14f) {
							iTween.MoveTo(gameObject,iTween.Hash("x",1.15f,"y",-1.96f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
							iTween.Stop (GameObject.Find ("hand1"));
							GameObject.Find ("hand1").GetComponent<Animator>().enabled=false;
							GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find ("hand1").transform.localPosition = new Vector3 (1.54f,-0.07f);
							iTween.ScaleTo(GameObject.Find ("hand1"),iTween.Hash("scale",new Vector3(1, -1, 1),"time",0.01f,"easetype", iTween.EaseType.linear));
							GameObject.Find ("Sur").GetComponent<SurguryS>().scrollBar.GetComponent<UnityEngine.UI.ScrollRect>().enabled=true;
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("ShowInd3");
						}
					}
				}
			}
		}
		//spraybottle
		if (transform.name=="spraybottle") {
			if (gameObject.transform.localPosition.x > -2.08f) {
				if (gameObject.transform.localPosition.x < 1.38f) {
					if (gameObject.transform.localPosition.y > -1.51f) {
						if (gameObject.transform.localPosition.y <0.19f) {
							if (gameObject.transform.hasChanged) {
								GameManager.Instance.spNo++;

								GameObject.Find ("sprayS").GetComponent<AudioSource>().Play();
								gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem>().Play();
								if (GameManager.Instance.spNo>100) {
									Destroy (gameObject.GetComponent<Drag>());
									GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("MoveSprayBack");

								}
							}

							gameObject.transform.hasChanged=false;
						}
					}
				}
			}
		}

		// A drop step like marker1, with a 0.5 second tween, ending with ShowInd4.
		if (transform.name=="band11") {
			if (gameObject.transform.localPosition.x > -0.15f) {
				if (gameObject.transform.localPosition.x < 2.37f) {
					if (gameObject.transform.localPosition.y > -1.57f) {
						if (gameObject.transform.localPosition.y <0.57f) {
							iTween.MoveTo(gameObject,iTween.Hash("x",1.41f,"y",-0.74f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
							GameObject.Find ("hand1").GetComponent<Animator>().enabled=false;
							GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find ("hand1").transform.localPosition = new Vector3 (1.91f,-1.75f);
							Destroy (gameObject.GetComponent<Drag>());
							GameObject.Find ("Sur").GetComponent<SurguryS>().StartCoroutine ("ShowInd4");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs only while the component still exists, which means only when the drag did not finish a
	/// step; a finished step has already destroyed it.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		

		// A drop that missed its zone sends the object back to where it was picked up.
		if (transform.name!="Mouse") {
			
			gameObject.transform.position =  GameManager.Instance.is_old_position;	
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		// Undoes the ScrollRect disable from OnMouseDown.
		if (Application.loadedLevel==4) {
			GameObject.Find ("Sur").GetComponent<SurguryS>().scrollBar.GetComponent<UnityEngine.UI.ScrollRect>().enabled=true;
		}
		// Restarts the hand prompt from a fixed start. Without "islocal", iTween moves it along
		// world x.
		if (transform.name=="stMachine") {

			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-1.08f,-1.62f);
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x", 2.18f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}
		// Along with restarting the hand prompt, this stops the spray particles and sound that
		// OnMouseDrag started.
		if (transform.name=="spraybottle") {
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-1.18f,-1.54f);
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x",2.27f,"y",-1.54f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			GameObject.Find ("spPar").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("sprayS").GetComponent<AudioSource>().Stop();
		}
		// Reverses OnMouseDown: disables the Animator and loops the hand between two local points.
		if (transform.name=="thm") {
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (-0.87f,-1.29f);
			iTween.MoveTo(GameObject.Find ("Checkup").GetComponent<Checkup> ().hand, iTween.Hash("x", 0.94f,"y",2.07f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		}
		// Starts the 1.1 scale pulse that the next press sets back to 1.
		if (transform.name=="oxygen") {
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (2.61f,-4.97f);
			iTween.MoveTo(GameObject.Find ("Checkup").GetComponent<Checkup> ().hand, iTween.Hash("x", 1.3f,"y",1.78f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		}
		// Puts the Checkup hand back and loops its rubbing prompt for jelhand or tissue.
		if (transform.name=="jelhand"||transform.name=="tissue") {
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.transform.localPosition = new Vector3 (-1.35f,-2.42f);
			GameObject.Find ("Checkup").GetComponent<Checkup> ().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find ("Checkup").GetComponent<Checkup> ().hand, iTween.Hash("x", 0.59f,"y",-1.81f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));

		}
		// Same as above, for the SurguryS hand over the gel area.
		if (transform.name=="gelhand") {
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-1.66f,-1.92f);
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x", 0.51f,"y",0.15f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));

		}
		// Reverses the Mouse effects from OnMouseDown: the lips change to lip2, the scan sound
		// stops and both child sprites are hidden.
		if (transform.name == "Mouse") 
		{
			GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Checkup").GetComponent<Checkup> ().lip2;
			GameObject.Find ("ultrasound_scan").GetComponent<AudioSource> ().Stop ();
			gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled=false;
			gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled=false;
		}
		// Shows the SurguryS hand again and loops its prompt over the tissue2 rubbing area.
		if (transform.name=="tissue2") {
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-0.97f,-3.6f);
			GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(true);
			iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x", 0.97f,"y",-0.19f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));

		}
		// Phase 1 does not call SetActive(true), because OnMouseDown in phase 1 never hid the
		// hand; phase 2 did hide it, so it shows it again.
		if (transform.name=="cottonb2") {
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			if (GameManager.Instance.ctr2==1) {
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.GetComponent<Animator>().enabled=false;
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (2.89f,-3.16f);
				iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x", -1.02f,"y",-3.16f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
			}
			else if (GameManager.Instance.ctr2==2) {
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.transform.localPosition = new Vector3 (-1.65f,-1.47f);
				GameObject.Find ("Sur").GetComponent<SurguryS>().hand.SetActive(true);
				iTween.MoveTo(GameObject.Find ("Sur").GetComponent<SurguryS>().hand, iTween.Hash("x", 2.24f,"y",-1.47f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
			}
		}
		// The target is found by name rather than through gameObject; it starts the 1.2 pulse that
		// OnMouseDown sets back to 1.
		if (transform.name=="band11") {

			iTween.ScaleTo (GameObject.Find("band11"),iTween.Hash("scale",new Vector3(1.2f, 1.2f, 1f),"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}

	}
}
