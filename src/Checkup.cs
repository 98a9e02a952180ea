/*
 * Runs a scripted pregnancy-style checkup scene as a chain of coroutines: a thermometer choice and
 * reading, a blood-pressure pump, an oxygen mask, a gel tube, an ultrasound, a tissue wipe, and
 * finally a return to scene 2. Stages hand off to each other by enabling the next tool's
 * tk2dButton or BoxCollider and starting a looping iTween on the shared hand pointer, which the
 * following stage stops or repositions. Progress is shared through GameManager.Instance counters:
 * ctr picks which grid selectItem serves, and ct carries the picked item into checktemperature.
 * Nearly every scene object is fetched by name with GameObject.Find, which only sees active
 * objects, so names and activation order matter. Update animates the tube's wave offsets while
 * ScaleGel has tubeWaving set.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;

public class Checkup : MonoBehaviour
{
	/// <summary>
	/// The hand pointer is reused by almost every stage, so each stage resets its localPosition,
	/// Animator state and looping tween before showing it. checktemperature activates one of t1–t4
	/// according to the stored choice, with t5 beside it.
	/// </summary>
	public GameObject cleyes, hand, t1, t2, t3, t4, t5, bpmac, bpt1, bpt2;
	/// <summary>
	/// The select loops read indices 0 to 13 unconditionally, so this array needs at least 14
	/// entries. The same colliders serve both the thermometer grid and the tube grid.
	/// </summary>
	public GameObject[] boxcoll;

	/// <summary>
	/// thermom, thermomInMouth and tubes are read at x - 1, so a pick of x = 1 uses element 0. baby
	/// is read at the stored "baby" preference minus 1, so that value must be at least 1.
	/// </summary>
	public Sprite[] thermom;
  	public Sprite[] thermomInMouth;
  	public Sprite[] tubes;
  	public Sprite[] baby;

	/// <summary>
	/// Swapped onto the "lips" renderer to change the face between stages; lighton and lightoff go
	/// on the "Light" renderer.
	/// </summary>
	public Sprite lip1,lip2,shocklip,sadlip,stresslip,lighton,lightoff;

	/// <summary>
	/// Played at the end of each pumpoxy cycle and stopped by GiveOxygen once the pumping ends.
	/// </summary>
	public ParticleSystem steam;

	/// <summary>
	/// ctr starts at 1 so the first selectItem call takes the thermometer branch; the other
	/// counters and tubeWaving are cleared so a reloaded scene starts fresh.
	/// </summary>
	void Start()
	{
		GameManager.Instance.fg1 = false;
		GameManager.Instance.ct3 = 0;
		tubeWaving = false;
		GameManager.Instance.ctr2 = 0;
		GameManager.Instance.ct = 0;
		StartCoroutine("blink");
		GameManager.Instance.ct2 = 0;
		GameManager.Instance.ctr = 1;
		GameObject.Find("babylayer").GetComponent<SpriteRenderer>().sprite = baby[PlayerPrefs.GetInt("baby")-1];

		// The pingPong loop keeps the thermometer pulsing as a tap hint until SelectThermometer
		// scales it back to 1.
		iTween.ScaleTo(GameObject.Find("thermometer"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Shows the eyes for 0.5 s, hides them for 1 s, then starts a new copy of itself by name,
	/// giving a 1.5 s cycle that repeats for the life of the scene.
	/// </summary>
	IEnumerator blink()
	{
		cleyes.SetActive(true);

		yield return new WaitForSeconds(0.5f);

		cleyes.SetActive(false);

		yield return new WaitForSeconds(1f);


		StartCoroutine("blink");
	}

	/// <summary>
	/// Turns off the thermometer button so the choice grid opens only once, then waits the 1 s that
	/// the grid's scale-in takes before enabling the pick colliders, so picks can't land during the
	/// animation.
	/// </summary>
	IEnumerator SelectThermometer()
	{
		MainScr.ClickSounds();

		GameObject.Find("therPar").GetComponent<ParticleSystem>().Play();

		iTween.ScaleTo(GameObject.Find("thermometer"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("thermometer").GetComponent<tk2dButton>().enabled = false;

		iTween.ScaleTo(GameObject.Find("grid"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));

		MainScr.effectSounds();

		yield return new WaitForSeconds(1f);

		for (int a = 0; a < 14; a++)
		{
			if (boxcoll[a].gameObject != null)
			{
				boxcoll[a].GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	/// <summary>
	/// x is the 1-based item picked from the open grid. All pick colliders are turned off first so
	/// only one pick counts per grid, and x is stored in ct for checktemperature. The "Gud_" + x
	/// particle object must exist for each x in use. ctr is raised only in the first branch, so the
	/// first call fills the thermometer and every later call takes the tube branch. Example: x = 3
	/// with ctr 1 gives thermom[2] and thermomInMouth[2], sets ctr to 2, and later shows t3.
	/// </summary>
	IEnumerator selectItem(int x)
	{
		GameObject.Find("particle1").GetComponent<AudioSource>().Play();

		for (int a = 0; a < 14; a++)
		{
			if (boxcoll[a].gameObject != null)
			{
				boxcoll[a].GetComponent<BoxCollider>().enabled = false;
			}
		}

		GameManager.Instance.ct = x;

		GameObject.Find("Gud_" + x).GetComponent<ParticleSystem>().Play();

		if (GameManager.Instance.ctr == 1)
		{
			GameObject.Find("thm").GetComponent<SpriteRenderer>().sprite = thermom[x - 1];
			GameObject.Find("ther1").GetComponent<SpriteRenderer>().sprite = thermomInMouth[x - 1];
			GameManager.Instance.ctr++;

			MainScr.apriciationSounds();

			yield return new WaitForSeconds(0.5f);

			// Grid closes 0.5 s after the pick; the thermometer then slides to x -2.2 and the hand
			// hint starts once that 1 s move ends.
			iTween.ScaleTo(GameObject.Find("grid"), iTween.Hash("scale", new Vector3(0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));

			MainScr.effectSounds();

			yield return new WaitForSeconds(0.2f);

			iTween.MoveTo(GameObject.Find("thm"), iTween.Hash("x", -2.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

			MainScr.moveSounds();

			yield return new WaitForSeconds(1f);

			StartCoroutine("showhand1");
		}
		else if (GameManager.Instance.ctr == 2)
		{
			GameObject.Find("tube2").GetComponent<SpriteRenderer>().sprite = tubes[x - 1];

			MainScr.apriciationSounds();

			yield return new WaitForSeconds(0.5f);

			iTween.ScaleTo(GameObject.Find("grid2"), iTween.Hash("scale", new Vector3(0f, 0f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));

			MainScr.effectSounds();

			yield return new WaitForSeconds(0.2f);

			iTween.MoveTo(GameObject.Find("tube2"), iTween.Hash("x", -2.49f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

			MainScr.moveSounds();

			yield return new WaitForSeconds(1f);

			// The Animator is switched off while iTween loops the hand from (-0.81, -3.51) to
			// (0.69, -1.83) over the tube.
			hand.GetComponent<Animator>().enabled = false;
			hand.transform.localPosition = new Vector3(-0.81f,-3.51f);
			hand.SetActive(true);

			iTween.MoveTo(hand, iTween.Hash("x", 0.69f, "y", -1.83f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}

	}

	/// <summary>
	/// The looping move set here keeps running until ActiveBpTool calls iTween.Stop on the hand.
	/// </summary>
	IEnumerator showhand1()
	{    
		yield return new WaitForSeconds(0.2f);
		hand.transform.localPosition = new Vector3(-0.87f,-1.29f);
		iTween.MoveTo(hand, iTween.Hash("x", 0.94f, "y", 2.07f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Slides the timebar in, then shows the display picked by ct for 5 s while the "therS" sound
	/// plays. A ct outside 1–4 shows nothing but the rest still runs.
	/// </summary>
	IEnumerator checktemperature()
	{

		iTween.MoveTo(GameObject.Find("timebar"), iTween.Hash("x", -2.3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		MainScr.moveSounds();
		yield return new WaitForSeconds(1f);

		t5.SetActive(true);

		yield return new WaitForSeconds(1f);

		if (GameManager.Instance.ct == 1)
		{
			t1.SetActive(true);
			GameObject.Find("therS").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(5f);
			GameObject.Find("therS").GetComponent<AudioSource>().Stop();
			t1.SetActive(false);
		}
		else if (GameManager.Instance.ct == 2)
		{
			t2.SetActive(true);
			GameObject.Find("therS").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(5f);
			GameObject.Find("therS").GetComponent<AudioSource>().Stop();
			t2.SetActive(false);
		}
		else if (GameManager.Instance.ct == 3)
		{
			t3.SetActive(true);
			GameObject.Find("therS").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(5f);
			GameObject.Find("therS").GetComponent<AudioSource>().Stop();
			t3.SetActive(false);
		}
		else if (GameManager.Instance.ct == 4)
		{
			t4.SetActive(true);
			GameObject.Find("therS").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(5f);
			GameObject.Find("therS").GetComponent<AudioSource>().Stop();
			t4.SetActive(false);
		}

		yield return new WaitForSeconds(0.2f);
		// GameObject.Find only finds active objects, so "ther1" must still be active here; after
		// this line the name no longer resolves.
		GameObject.Find("ther1").SetActive(false);
		t5.SetActive(false);
		yield return new WaitForSeconds(0.2f);

		iTween.MoveTo(GameObject.Find("timebar"), iTween.Hash("x", -6.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		GameObject.Find("taskComp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("taskS").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		// Ends the stage by pulsing the blood-pressure tool and enabling its button.
		iTween.ScaleTo(GameObject.Find("bptool"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("bptool").GetComponent<tk2dButton>().enabled = true;

	}

	/// <summary>
	/// Disables the tool button at once so a second tap can't restart the stage. After 1 s it shows
	/// the cuff texts and stops the hand's looping tween, and after 0.5 s more it enables the
	/// "phus" button and parks the animated hand on it.
	/// </summary>
	IEnumerator ActiveBpTool()
	{
		MainScr.ClickSounds();

		GameObject.Find("bptool").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("bpPar").GetComponent<ParticleSystem>().Play();

		iTween.ScaleTo(GameObject.Find("bptool"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.01f, "easetype", iTween.EaseType.linear));

		bpmac.SetActive(true);

		StartCoroutine("MoveMomHands");

		yield return new WaitForSeconds(1f);

		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = sadlip;
		bpt1.SetActive(true);
		bpt2.SetActive(true);

		iTween.Stop(hand);

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("phus").GetComponent<tk2dButton>().enabled = true;
		hand.transform.localPosition = new Vector3(1.17f, -1.52f);
		hand.SetActive(true);
		hand.GetComponent<Animator>().enabled = true;
	}

	/// <summary>
	/// Pumps for a fixed 2.5 s. The lip sprites are read from the Checkup component on the object
	/// named "Checkup", so that object must exist.
	/// </summary>
	IEnumerator pushdown()
	{
		GameObject.Find("phus").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("bpPar2").GetComponent<ParticleSystem>().Play();

		hand.SetActive(false);
		hand.GetComponent<Animator>().enabled = false;

		bpt1.GetComponent<TextEnable>().enabled = true;
		bpt2.GetComponent<TextEnable>().enabled = true;

		GameObject.Find("bpS").GetComponent<AudioSource>().Play();

		StartCoroutine("pumpbp");

		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Checkup").GetComponent<Checkup>().stresslip;

		yield return new WaitForSeconds(2.5f);

		// pumpbp was started by name, so stopping it by the same name ends its self-restarting
		// chain; renaming either string breaks this.
		StopCoroutine("pumpbp");
		GameObject.Find("bpS").GetComponent<AudioSource>().Stop();
		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Checkup").GetComponent<Checkup>().sadlip;
		// Forced back on because pumpbp may be stopped during the half of its cycle where the
		// renderer is off.
		GameObject.Find("phus").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds(1f);

		StartCoroutine("MovebpMac");

	}

	/// <summary>
	/// One 0.4 s flicker of the pump sprite, hidden 0.2 s then shown 0.2 s, after which it restarts
	/// itself by name until pushdown stops it. The "taptobp" sound is stopped on each cycle.
	/// </summary>
	IEnumerator pumpbp()
	{
		GameObject.Find("phus").GetComponent<SpriteRenderer>().enabled = false;

		GameObject.Find("taptobp").GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds(0.2f);

		GameObject.Find("phus").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.2f);

		StartCoroutine("pumpbp");
	}

	/// <summary>
	/// One-shot gesture lasting 0.45 s: arms turn to ±9.1 degrees in 0.2 s, then bounce back to 0
	/// over 0.25 s.
	/// </summary>
	IEnumerator MoveMomHands()
	{
		iTween.RotateTo(GameObject.Find("leftArm"), iTween.Hash("z", 9.1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rightArm"), iTween.Hash("z", -9.1f, "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.2f);

		iTween.RotateTo(GameObject.Find("leftArm"), iTween.Hash("z", 0f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.RotateTo(GameObject.Find("rightArm"), iTween.Hash("z", 0f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutBounce));

		yield return new WaitForSeconds(0.25f);
	}

	/// <summary>
	/// Turns off the TextEnable components that pushdown turns on, after a 1 s delay.
	/// </summary>
	IEnumerator disabletext()
	{
		yield return new WaitForSeconds(1f);
		bpt1.GetComponent<TextEnable>().enabled = false;
		bpt2.GetComponent<TextEnable>().enabled = false;
	}

	/// <summary>
	/// Hides the cuff texts, slides the machine out to x 7.31, marks the task complete, then pulses
	/// the oxygen item, enables its BoxCollider and loops the hand from (2.62, -5.13) toward it.
	/// </summary>
	IEnumerator MovebpMac()
	{

		yield return new WaitForSeconds(1f);
		bpt1.SetActive(false);
		bpt2.SetActive(false);
		yield return new WaitForSeconds(1f);

		iTween.MoveTo(bpmac, iTween.Hash("x", 7.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();
		yield return new WaitForSeconds(1f);

		GameObject.Find("taskComp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("taskS").GetComponent<AudioSource>().Play();

		MainScr.apriciationSounds();

		iTween.ScaleTo(GameObject.Find("oxygen"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = lip1;

		GameObject.Find("oxygen").GetComponent<BoxCollider>().enabled = true;

		hand.transform.localPosition = new Vector3(2.62f,-5.13f);
		hand.SetActive(true);
		iTween.MoveTo(hand, iTween.Hash("x", 1.3f, "y", 1.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Runs the pump for 5 s, about five pumpoxy cycles, alongside one arm gesture. "uper" is
	/// re-shown after stopping because pumpoxy can be cut off while it is hidden.
	/// </summary>
	IEnumerator GiveOxygen()
	{
		GameObject.Find("uper").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("oxPar2").GetComponent<ParticleSystem>().Play();

		MainScr.ClickSounds();

		hand.SetActive(false);
		StartCoroutine("pumpoxy");

		StartCoroutine("MoveMomHands");

		yield return new WaitForSeconds(5f);

		StopCoroutine("pumpoxy");

		steam.Stop();

	 	GameObject.Find("uper").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds(1f);

		iTween.MoveTo(GameObject.Find("oxygenTool"), iTween.Hash("x", 1.11f, "y", -4.11f, "time", 1f,"islocal", true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("oxygen"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.01f, "easetype", iTween.EaseType.linear));

		MainScr.moveSounds();

		yield return new WaitForSeconds(1f);

		MainScr.apriciationSounds();

		// Once deactivated, "oxygenTool" can't be found by name again, so this stage runs only
		// once per scene load.
		GameObject.Find("oxygenTool").SetActive(false);

		GameObject.Find("oxygen").GetComponent<SpriteRenderer>().enabled = true;

		GameObject.Find("taskComp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("taskS").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		iTween.ScaleTo(GameObject.Find("tube"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("tube").GetComponent<tk2dButton>().enabled = true;

	}

	/// <summary>
	/// One 1 s pump cycle: the "uper" sprite is hidden with the mask sound for 0.5 s, shown for 0.5
	/// s, then steam plays and the coroutine restarts itself by name.
	/// </summary>
	IEnumerator pumpoxy()
	{
		GameObject.Find("uper").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("oxygenmask").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(0.5f);

	 	GameObject.Find("uper").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.5f);

		steam.Play();

		StartCoroutine("pumpoxy");

	}

	/// <summary>
	/// Same opening pattern as SelectThermometer but for "grid2". Because ctr is 2 by now, the
	/// re-enabled pick colliders lead into selectItem's tube branch.
	/// </summary>
	IEnumerator SelectTube()
	{
		MainScr.ClickSounds();

		GameObject.Find("tube").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("tbPar").GetComponent<ParticleSystem>().Play();

		iTween.Stop(GameObject.Find("tube"));

		yield return new WaitForSeconds(0.2f);

		iTween.ScaleTo(GameObject.Find("grid2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack));

		MainScr.effectSounds();

		yield return new WaitForSeconds(1f);

		for (int a = 0; a < 14; a++)
		{
			if (boxcoll[a].gameObject != null)
			{
				boxcoll[a].GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Enables the "tube2" button and places the animated hand on it.
	/// </summary>
	IEnumerator ShowHand2()
	{
		yield return new WaitForSeconds(0.2f);

		GameObject.Find("tube2").GetComponent<tk2dButton>().enabled = true;
		hand.SetActive(true);
		hand.transform.localPosition = new Vector3(0.67f,-2.39f);
		hand.GetComponent<Animator>().enabled = true;
	}

	/// <summary>
	/// Set by ScaleGel, read each frame by Update, and cleared by Update once the wave offsets
	/// finish.
	/// </summary>
	bool tubeWaving;
	/// <summary>
	/// Turns off the tube button and hint, and starts the tube wave. It shrinks the gel to 0.6 over
	/// 1 s, then reparents it under "mom" and renames it "gel0", so later lookups of "gelintube"
	/// find nothing. The tube then slides out, the gel hand slides in, and the hand hint loops
	/// toward it.
	/// </summary>
	IEnumerator ScaleGel()
	{
		GameObject.Find("tube2").GetComponent<tk2dButton>().enabled = false;
		hand.SetActive(false);
		hand.GetComponent<Animator>().enabled = false;
		tubeWaving = true;
		yield return new WaitForSeconds(0.2f);

		iTween.ScaleTo(GameObject.Find("gelintube"), iTween.Hash("scale", new Vector3(0.6f, 0.6f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("tubeS").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		GameObject.Find("gelintube").transform.parent = GameObject.Find("mom").transform;
		GameObject.Find("gelintube").transform.name = "gel0";

		yield return new WaitForSeconds(1.2f);

		iTween.MoveTo(GameObject.Find("tube2"), iTween.Hash("x", 7.99f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();

		yield return new WaitForSeconds(1f);

		iTween.MoveTo(GameObject.Find("jelhand"), iTween.Hash("x", -2.66f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();

		yield return new WaitForSeconds(1f);
		hand.SetActive(true);
		hand.transform.localPosition = new Vector3(-1.35f,-2.42f);

		iTween.MoveTo(hand, iTween.Hash("x", 0.59f, "y", -1.81f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Takes 3 s: the gel hand leaves, the light turns on, the ultrasound machine enters at x 2.8,
	/// then the "Mouse" object enters at x -0.37.
	/// </summary>
	IEnumerator MovegelHand()
	{
		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = lip2;

		iTween.MoveTo(GameObject.Find("jelhand"), iTween.Hash("x", 5.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();

		yield return new WaitForSeconds(1f);
		GameObject.Find("Light").GetComponent<SpriteRenderer>().sprite = lighton;
		MainScr.apriciationSounds();

		iTween.MoveTo(GameObject.Find("ultrasoundMac"), iTween.Hash("x", 2.8f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);

		iTween.MoveTo(GameObject.Find("Mouse"), iTween.Hash("x", -0.37f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		MainScr.moveSounds();
		yield return new WaitForSeconds(1f);
	}



	/// <summary>
	/// Gives the scan a fixed 10 s, then removes the Drag component from "Mouse" and hides the
	/// renderers on its first two children, so "Mouse" needs at least two children. iTween.Stop
	/// clears any earlier hand loop before the same loop used in ScaleGel is restarted toward the
	/// tissue.
	/// </summary>
	IEnumerator MoveUltraMac()
	{
		yield return new WaitForSeconds(10f);

		Destroy(GameObject.Find("Mouse").GetComponent<Drag>());

		GameObject.Find("ultrasound_scan").GetComponent<AudioSource>().Stop();
		GameObject.Find("Mouse").transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("Mouse").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;


		iTween.MoveTo(GameObject.Find("ultrasoundMac"), iTween.Hash("x", 8.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Mouse"), iTween.Hash("x", -7.16f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = sadlip;

		MainScr.moveSounds();
		yield return new WaitForSeconds(1f);
		GameObject.Find("Light").GetComponent<SpriteRenderer>().sprite = lightoff;

		GameObject.Find("taskComp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("taskS").GetComponent<AudioSource>().Play();

		MainScr.apriciationSounds();

		iTween.MoveTo(GameObject.Find("tissue"), iTween.Hash("x", -2.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		iTween.Stop(hand);

		yield return new WaitForSeconds(1f);

		hand.SetActive(true);

		hand.transform.localPosition = new Vector3(-1.35f,-2.42f);

		iTween.MoveTo(hand, iTween.Hash("x", 0.59f, "y", -1.81f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Wipes away the tissue, restores lip2, plays the scene-complete effect, and 1 s later plays
	/// the achievement sound and brings the next button in to y 5.52.
	/// </summary>
	IEnumerator Movetissue()
	{
		yield return new WaitForSeconds(1f);

		iTween.MoveTo(GameObject.Find("tissue"), iTween.Hash("x", 7.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		MainScr.moveSounds();

		yield return new WaitForSeconds(1f);

		GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = lip2;

		GameObject.Find("SceneComp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("taskS").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		GameObject.Find("acheivement").GetComponent<AudioSource>().Play();


		iTween.MoveTo(GameObject.Find("nextbtn"), iTween.Hash("y", 5.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));


		MainScr.moveSounds();
	}

	/// <summary>
	/// Raises this baby's unlock level to at least 4 and never lowers it. Example: with "baby" = 2,
	/// "unlock2" at 2 becomes 4, while 5 stays 5. Then loads build index 2.
	/// </summary>
	public void next()
	{
		GameObject.Find("nextPar").GetComponent<ParticleSystem>().Play();
		DProjectManager.isFormGamePlay = true;
		if (PlayerPrefs.GetInt("unlock" + PlayerPrefs.GetInt("baby")) < 4)
		{
			PlayerPrefs.SetInt("unlock" + PlayerPrefs.GetInt("baby"), 4);
		}

		SceneManager.LoadScene(2);
	}

	/// <summary>
	/// Returns to build index 2 without changing the unlock level or isFormGamePlay.
	/// </summary>
	public void back()
	{
		GameObject.Find("backPar").GetComponent<ParticleSystem>().Play();
		SceneManager.LoadScene(2);
	}

	/// <summary>
	/// While tubeWaving is set, both wave offsets grow by 8 per second until either reaches 10;
	/// both then jump to 20 and the flag clears. Example: starting from 0, the growth takes about
	/// 1.25 s, or roughly 75 frames at 60 fps.
	/// </summary>
	void Update()
	{
		if (tubeWaving)
		{
			if (GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetX < 10f && GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetY < 10f)
			{
				GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetX += Time.deltaTime * 8f;
				GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetY += Time.deltaTime * 8f;
			}
			else
			{
				GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetX = 20f;
				GameObject.Find("tube2").GetComponent<_2dxFX_Wave>()._OffsetY = 20f;
				tubeWaving = false;
			}
		}
	}
}
