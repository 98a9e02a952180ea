// The set-up of build index 3, the mother's checkup. The tools and their targets stand at the top
// of the hierarchy, so the drag zones of Drag.cs are world rectangles here.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void CheckupLevel () {
		GameObject level = Make ("Checkup");
		Checkup checkup = level.AddComponent<Checkup> ();
		checkup.thermom = Arts ("thermom", 4);
		checkup.thermomInMouth = Arts ("thermomInMouth", 4);
		checkup.tubes = Arts ("tubes", 10);
		checkup.baby = Arts ("baby", 2);
		checkup.lip1 = Art ("lip1");
		checkup.lip2 = Art ("lip2");
		checkup.shocklip = Art ("shocklip");
		checkup.sadlip = Art ("sadlip");
		checkup.stresslip = Art ("stresslip");
		checkup.lighton = Art ("lighton");
		checkup.lightoff = Art ("lightoff");
		checkup.steam = Make ("steam", null, 0.5f, 1.5f).AddComponent<ParticleSystem> ();
		Picture ("babylayer", null, 0f, -1f);
		GameObject mom = Picture ("mom");
		for (int i = 1; i <= 4; i++) {
			Picture ("gel" + i, mom, 0.1f, -1f).GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
		checkup.cleyes = Picture ("cleyes", null, 0.5f, 2.6f);
		Picture ("lips", null, 0.5f, 2f).AddComponent<BoxCollider> ();
		Picture ("leftArm", null, -1.5f, 0.5f);
		Picture ("rightArm", null, 2.5f, 0.5f);
		Picture ("ther1", null, 0.5f, 1.8f).GetComponent<SpriteRenderer> ().enabled = false;
		Picture ("timebar", null, -6.73f, 4f);
		Picture ("Light", null, 6f, 4f);
		checkup.hand = Picture ("hand", null, -6f, 3.5f);
		checkup.hand.AddComponent<Animator> ();
		checkup.t1 = Reading ("t1");
		checkup.t2 = Reading ("t2");
		checkup.t3 = Reading ("t3");
		checkup.t4 = Reading ("t4");
		checkup.t5 = Reading ("t5");

		// The thermometer, its grid and the mouth it goes to.
		Button ("thermometer", level, "SelectThermometer", 0, null, -7f, 3.5f);
		GameObject thm = Picture ("thm", null, -8f, 2f);
		thm.AddComponent<Drag> ();
		GameObject tip = Make ("tip", thm, 1f, 0f);
		tip.AddComponent<BoxCollider> ().isTrigger = true;
		tip.AddComponent<ColliderScr> ();
		checkup.boxcoll = new GameObject[14];
		GameObject grid = Make ("grid");
		grid.transform.localScale = Vector3.zero;
		for (int i = 1; i <= 4; i++) {
			checkup.boxcoll[i - 1] = Cell ("th" + i, level, grid, i);
		}

		// The blood-pressure machine, its pump and its two readings.
		Tool ("bptool", level, "ActiveBpTool", 6f, 3.5f);
		checkup.bpmac = Picture ("bpmac", null, 4f, 1f);
		checkup.bpt1 = BloodPressure ("bpt1", checkup.bpmac, 140, 110);
		checkup.bpt2 = BloodPressure ("bpt2", checkup.bpmac, 90, 70);
		Tool ("phus", level, "pushdown", 0f, -1f).transform.parent = checkup.bpmac.transform;
		checkup.bpmac.SetActive (false);

		// The oxygen mask, the tool it goes onto and the pump.
		GameObject oxygen = Picture ("oxygen", null, 4f, -3f);
		oxygen.AddComponent<Drag> ();
		oxygen.AddComponent<ColliderScr> ();
		oxygen.GetComponent<BoxCollider> ().isTrigger = true;
		oxygen.GetComponent<BoxCollider> ().enabled = false;
		GameObject oxygenTool = Picture ("oxygenTool", null, 0.5f, 1.2f);
		oxygenTool.AddComponent<BoxCollider> ();
		oxygenTool.GetComponent<SpriteRenderer> ().enabled = false;
		Picture ("oxygenpipe", oxygenTool).GetComponent<SpriteRenderer> ().enabled = false;
		Tool ("uper", level, "GiveOxygen", 3f, -3.5f);

		// The gel tube, its grid, the gel hand, the ultrasound and the tissue.
		Tool ("tube", level, "SelectTube", 6f, 2f);
		GameObject grid2 = Make ("grid2");
		grid2.transform.localScale = Vector3.zero;
		for (int i = 1; i <= 10; i++) {
			checkup.boxcoll[i + 3] = Cell ("tb" + i, level, grid2, i);
		}
		GameObject tube2 = Tool ("tube2", level, "ScaleGel", 8f, -1f);
		tube2.AddComponent<Drag> ();
		tube2.AddComponent<_2dxFX_Wave> ();
		Picture ("gelintube", tube2, -0.5f, 0f).transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
		Picture ("jelhand", null, 8f, -1f).AddComponent<Drag> ();
		Picture ("ultrasoundMac", null, 8.96f, 1f);
		GameObject mouse = Picture ("Mouse", null, -7.16f, -1.2f);
		mouse.AddComponent<Drag> ();
		Picture ("scanscreen", mouse).GetComponent<SpriteRenderer> ().enabled = false;
		Picture ("scanwave", mouse).GetComponent<SpriteRenderer> ().enabled = false;
		Picture ("tissue", null, 7.72f, -1f).AddComponent<Drag> ();

		Button ("nextbtn", level, "next", 0, null, 0f, 8f);
		Button ("back", level, "back", 0, null, -8f, 4.5f);
		Particles ("therPar", "bpPar", "bpPar2", "oxPar", "oxPar2", "tbPar", "msPar", "taskComp", "SceneComp", "nextPar", "backPar");
		Sounds ("particle1", "therS", "taskS", "bpS", "taptobp", "oxygenmask", "tubeS", "ultrasound_scan", "acheivement", "dragordrop", "rubbingtube", "tisueRub");
	}

	/// <summary>A button that a finished step turns on.</summary>
	static GameObject Tool (string name, GameObject target, string message, float x, float y) {
		GameObject go = Button (name, target, message, 0, null, x, y);
		go.GetComponent<tk2dButton> ().enabled = false;
		return go;
	}

	/// <summary>A grid cell sending selectItem with its number; its collider waits for the grid to open.</summary>
	static GameObject Cell (string name, GameObject target, GameObject grid, int number) {
		GameObject cell = Button (name, target, "selectItem", number, grid, 1.5f * number - 7f, 0f);
		cell.GetComponent<BoxCollider> ().enabled = false;
		Make ("Gud_" + number, cell).AddComponent<ParticleSystem> ();
		return cell;
	}

	static GameObject Reading (string name) {
		GameObject reading = Picture (name, null, -2.3f, 4f);
		reading.SetActive (false);
		return reading;
	}

	/// <summary>A counting reading: TextEnable counts from startVal, then shows a value below it.</summary>
	static GameObject BloodPressure (string name, GameObject machine, int startVal, int endVal) {
		GameObject reading = Make (name, machine);
		reading.AddComponent<Text> ();
		TextEnable count = reading.AddComponent<TextEnable> ();
		count.startVal = startVal;
		count.endVal = endVal;
		count.i_wait = 3f;
		count.t5 = reading;
		count.enabled = false;
		reading.SetActive (false);
		return reading;
	}
}
