// The set-up of build index 6, the bath. The tools and their targets stand at the top of the
// hierarchy, so the drag zones of Drag1.cs are world rectangles here.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void BathLevel () {
		GameObject level = Make ("bath");
		babyCare bath = level.AddComponent<babyCare> ();
		bath.soaps = Arts ("soaps", 7);
		bath.sheets = Arts ("sheets", 7);
		bath.unfoldsheets = Arts ("unfoldsheets", 7);
		bath.chusnis = Arts ("chusnis", 7);
		bath.shampbottle1 = Art ("shampbottle1");
		bath.openlip = Art ("openlip");
		bath.closelips = Art ("closelips");
		bath.pan = Make ("pan");
		bath.pan.AddComponent<ScrollRect> ();
		bath.gridpanel = Picture ("gridpanel");
		bath.gridpanel.SetActive (false);
		bath.boxcoll = new GameObject[21];
		string[] grids = { "grid", "grid2", "grid3" };
		for (int g = 0; g < 3; g++) {
			GameObject grid = Make (grids[g]);
			grid.transform.localScale = Vector3.zero;
			for (int i = 1; i <= 7; i++) {
				bath.boxcoll[7 * g + i - 1] = Cell (grids[g] + "_" + i, level, grid, i);
			}
		}
		Picture ("bg");
		Make ("Container", null, 1.325f, 0f);
		Picture ("drhand", null, -10.29f, 0f);
		Picture ("sinkwater", null, 0f, -1f).transform.localScale = Vector3.zero;

		// The babies, one bathed at a time: b1 is shown first, b2 is the boy or the second twin.
		bath.b1 = BathBaby ("bathbaby1", "exp1", out bath.cl1);
		bath.b2 = BathBaby ("bathbaby2", "exp3", out bath.cl2);
		bath.b3 = BathBaby ("bathbaby3", "exp2", out bath.cl3);
		bath.b2.SetActive (false);
		bath.b3.SetActive (false);
		bath.hand = Picture ("hand", null, -6f, 3.5f);
		bath.hand.AddComponent<Animator> ();

		// The soap bubbles, shown where the soap touches them, and the lather of the shampoo.
		float[,] bubbles = { { -0.8f, 1.5f }, { 0f, 3.5f }, { 0.8f, 1.5f } };
		for (int i = 0; i < 3; i++) {
			GameObject bubble = Picture ("bubble" + (i + 1), null, bubbles[i, 0], bubbles[i, 1]);
			bubble.tag = "bubbles";
			bubble.GetComponent<SpriteRenderer> ().enabled = false;
			bubble.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			bubble.AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 0.5f, 1f);
			bubble.GetComponent<BoxCollider> ().enabled = false;
		}
		for (int i = 0; i < 3; i++) {
			GameObject lather = Picture ("lather" + (i + 1), null, 0.3f * i - 0.3f, 4.8f);
			lather.tag = "stitch";
			lather.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}

		// The tools, each with the button that brings it.
		Button ("soap", level, "SelectSoap", 0, null, -7f, 3.5f);
		Pair (Picture ("soap1", null, -7.23f, -2.94f)).AddComponent<Drag1> ();
		Tool ("shower", level, "moveShower", -7f, 2f);
		Tool ("shower1", level, "startShower", 3.49f, 6.71f);
		Tool ("shampoo", level, "MoveShampooBottle", -7f, 0.5f);
		GameObject shampoo1 = Tool ("shampoo1", level, "scaleShampooDrop", 8.79f, -2.62f);
		shampoo1.AddComponent<Drag1> ();
		shampoo1.GetComponent<BoxCollider> ().enabled = false;
		Clip (shampoo1, "animatonend").enabled = false;
		shampoo1.AddComponent<AnimationEvent> ();
		GameObject shamdrop = Picture ("shamdrop", shampoo1, -0.4f, 1.13f);
		shamdrop.transform.localScale = Vector3.zero;
		shamdrop.transform.eulerAngles = new Vector3 (0f, 0f, -39.41f);
		GameObject shampoohand = Picture ("shampoohand", null, -8.5f, -3.4f);
		shampoohand.AddComponent<Drag1> ();
		shampoohand.GetComponent<BoxCollider> ().enabled = false;
		Tool ("sheet", level, "SelectSheet", -7f, -1f);
		Pair (Picture ("sheet1", null, 8.1f, -2.38f)).AddComponent<Drag1> ();
		GameObject sheet2 = Tool ("sheet2", level, "foldsheet", 0.6f, 1.4f);
		sheet2.GetComponent<SpriteRenderer> ().enabled = false;
		sheet2.GetComponent<BoxCollider> ().enabled = false;
		Picture ("foldsh", null, 0.6f, 1.4f).GetComponent<SpriteRenderer> ().enabled = false;
		Tool ("chusni", level, "SelectChusni", -7f, -2.5f);
		Pair (Picture ("chusni1", null, 5.8f, -2.62f)).AddComponent<Drag1> ();
		GameObject chusni2 = Picture ("chusni2", null, 0.6f, 2.3f);
		chusni2.GetComponent<SpriteRenderer> ().enabled = false;
		chusni2.AddComponent<BoxCollider> ().enabled = false;

		Button ("nextbtn", level, "next", 0, null, 0f, 8f);
		Button ("back", level, "back", 0, null, -8f, 4.5f);
		Particles ("soapPar", "Gudsoap", "soapPar2", "shoPar", "shoPar2", "shower_particl", "shPar", "shPar2", "shhandPar", "sheetPar", "chusPar",
			"chusPar2", "taskComp", "SceneComp", "nextPar", "backPar");
		Sounds ("particle1", "babycry", "soaprub", "showerS", "shampoo_pour", "dropS", "blanketS", "taskS");
	}

	/// <summary>A baby in the tub, with its face and its closed eyes.</summary>
	static GameObject BathBaby (string name, string face, out GameObject closedEyes) {
		GameObject baby = Picture (name, null, 0.5f, 2.5f);
		Picture (face, baby, 0f, 0.5f);
		closedEyes = Picture (name + "eyes", baby, 0f, 0.7f);
		return baby;
	}

	/// <summary>A tool whose trigger, once its pick turns it on, meets its target through ColliderScr.</summary>
	static GameObject Pair (GameObject tool) {
		BoxCollider box = tool.AddComponent<BoxCollider> ();
		box.isTrigger = true;
		box.enabled = false;
		tool.AddComponent<ColliderScr> ();
		return tool;
	}
}
