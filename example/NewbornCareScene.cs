// The set-up of build index 5, the newborn care. The babies wait in drawers that slide in; the
// tools stand at the top of the hierarchy, so the drag zones of Drag1.cs are world rectangles.
using UnityEngine;

public static partial class Scenes {
	static void NewbornCareLevel () {
		GameObject level = Make ("babyClean");
		babyCleaning care = level.AddComponent<babyCleaning> ();
		care.corduper = Art ("corduper");
		care.cordicon = Art ("cordicon");
		care.openlip = Art ("openlip");
		care.closelips = Art ("closelips");
		care.sciIcon = Art ("sciIcon");
		care.sciUpper = Art ("sciUpper");
		care.tubes = Arts ("tubes", 7);
		care.bands = Arts ("bands", 7);
		care.bands2 = Arts ("bands2", 7);
		Picture ("bg");
		Make ("babies");

		// The first baby is a girl or a boy (singlebaby1 or 2, one shown), the twins wait in the
		// other drawers; pos1 is where a baby is cared for, pos2 and pos3 where the others rest.
		GameObject dr1 = Picture ("dr1", null, -12f, -1f);
		GameObject dr2 = Picture ("dr2", null, -12f, 2.5f);
		GameObject dr3 = Picture ("dr3", null, 12f, -1f);
		care.singlebaby1 = Baby ("singlebaby1", dr1, "exp1", "band1", out care.cl1);
		care.singlebaby2 = Baby ("singlebaby2", dr1, "exp1", "band1", out care.cl1_1);
		care.singlebaby2.SetActive (false);
		care.b1 = care.singlebaby1;
		care.b3 = Baby ("twin2", dr3, "exp3", "band3", out care.cl3);
		care.b3.transform.GetChild (2).GetComponent<BoxCollider> ().enabled = false;
		care.b2 = Baby ("twin3", dr2, "exp2", "band2", out care.cl2);
		care.pos1 = new Vector3 (-0.2f, -0.5f);
		care.pos2 = new Vector3 (-1.8f, 3f);
		care.pos3 = new Vector3 (6.74f, -0.5f);
		care.hand = Picture ("hand", null, -1.7f, -4.2f);
		care.hand.AddComponent<Animator> ();

		// The cord: the clamp goes onto the cord tool, then the scissors cut.
		GameObject cordclamp = Picture ("cordclamp", null, -2.77f, 1.6f);
		cordclamp.AddComponent<Drag1> ();
		cordclamp.GetComponent<BoxCollider> ().enabled = false;
		Picture ("clampopen", cordclamp).SetActive (false);
		GameObject cordtool = Picture ("cordtool", null, 0.34f, -1.78f);
		cordtool.GetComponent<SpriteRenderer> ().enabled = false;
		cordtool.AddComponent<BoxCollider> ().isTrigger = true;
		cordtool.AddComponent<ColliderScr> ();
		Picture ("clampon", cordtool).SetActive (false);
		GameObject scissor = Picture ("scissor", null, -1.39f, 1.71f);
		scissor.AddComponent<Drag1> ();
		scissor.GetComponent<BoxCollider> ().enabled = false;
		scissor.AddComponent<AudioSource> ();
		GameObject upperblade = Picture ("upperblade", scissor);
		Picture ("bottomsci", upperblade);
		upperblade.SetActive (false);

		// The gel tube and its grid, the tissue, the bandage and its grid.
		care.boxcoll = new GameObject[14];
		GameObject grid = Make ("grid");
		GameObject grid2 = Make ("grid2");
		grid.transform.localScale = grid2.transform.localScale = Vector3.zero;
		for (int i = 1; i <= 7; i++) {
			care.boxcoll[i - 1] = Cell ("grid_" + i, level, grid, i);
			care.boxcoll[i + 6] = Cell ("grid2_" + i, level, grid2, i);
		}
		Tool ("tube", level, "SelectTube", -7f, 3.5f);
		GameObject tube3 = Tool ("tube3", level, "ScaleGel", 8f, -1.5f);
		tube3.AddComponent<Drag1> ();
		tube3.AddComponent<_2dxFX_Wave> ();
		Picture ("gel", tube3, 0.5f, -0.8f).transform.localScale = Vector3.zero;
		Tool ("tiss", level, "movetissue", -7f, 2f);
		GameObject tissue = Picture ("tissue", null, -6.86f, -3.03f);
		tissue.AddComponent<Drag1> ();
		tissue.GetComponent<BoxCollider> ().enabled = false;
		Tool ("band", level, "Selectbandage", -7f, 0.5f);
		GameObject bandage1 = Picture ("bandage1", null, -7.34f, -1.4f);
		bandage1.AddComponent<Drag1> ();
		bandage1.GetComponent<BoxCollider> ().isTrigger = true;
		bandage1.GetComponent<BoxCollider> ().enabled = false;
		bandage1.AddComponent<ColliderScr> ();

		Button ("nextbtn", level, "next", 0, null, 0f, 8f);
		Button ("back", level, "back", 0, null, -8f, 4.5f);
		Particles ("tbPar", "banPar", "tisPar", "cordPar", "sciPar", "tisPar2", "banPar2", "taskComp", "SceneComp", "nextPar", "backPar");
		Sounds ("particle1", "particle2", "taskS", "tubeS", "dragordrop", "tisueRub", "babycry", "clipS");
	}

	/// <summary>
	/// A baby in its drawer: child 0 the head (its face and closed eyes), child 1 the cord, child 2
	/// the navel that takes the bandage.
	/// </summary>
	static GameObject Baby (string name, GameObject drawer, string face, string band, out GameObject closedEyes) {
		GameObject baby = Picture (name, drawer, 2.5f, 0.5f);
		GameObject head = Picture (name + "head", baby, 0f, 1f);
		Picture (face, head);
		closedEyes = Picture (name + "eyes", head);
		Picture (name + "cord", baby, 0.3f, -0.5f);
		GameObject navel = Picture (band, baby, 0f, -0.8f);
		navel.tag = "bandage";
		navel.GetComponent<SpriteRenderer> ().enabled = false;
		navel.AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 0.5f, 1f);
		return baby;
	}
}
