// The set-up of build index 4, the caesarean surgery. The tools and their targets stand at the
// top of the hierarchy, so the drag zones of Drag.cs and the stroke ends of Marker_Script_f are
// world positions here.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void SurgeryLevel () {
		// The babies come first: RotateBaby turns them before SurguryS checks the angle in a frame.
		GameObject baby1 = Picture ("baby1", null, 0f, 0.5f);
		// Both babies start fully transparent; baby1_1 also has its collider off, so it cannot be
		// pressed until that changes.
		baby1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject baby1_1 = Picture ("baby1_1", null, 0f, 0.5f);
		baby1_1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		baby1_1.AddComponent<BoxCollider> ().enabled = false;
		baby1_1.AddComponent<RotateBaby> ().b = baby1;

		GameObject level = Make ("Sur");
		SurguryS surgery = level.AddComponent<SurguryS> ();
		surgery.tubes = Arts ("tubes", 7);
		surgery.markers = Arts ("markers", 7);
		surgery.cutters = Arts ("cutters", 7);
		surgery.sprayz = Arts ("sprayz", 7);
		surgery.layers = Arts ("layers", 9);
		surgery.boderlayers = Arts ("boderlayers", 5);
		surgery.rotbaby = Arts ("rotbaby", 2);
		surgery.babygender = Arts ("babygender", 2);
		surgery.spraycolors = new Color32[7];
		surgery.tiss1 = Art ("tiss1");
		surgery.tiss2 = Art ("tiss2");
		surgery.wetCotton = Art ("wetCotton");
		surgery.lay1 = Art ("lay1");
		surgery.hand = Picture ("hand", null, -6f, 3.5f);
		surgery.hand.AddComponent<Animator> ();
		surgery.scrollBar = Make ("scrollBar");
		surgery.scrollBar.AddComponent<ScrollRect> ();
		Make ("Container", null, -6.27f, 0f);
		surgery.gridpanel = Picture ("gridpanel");
		surgery.gridpanel.SetActive (false);
		// Four grids of seven cells give 28 slots at index 7g + i - 1; for example grid3 cell 5 (g
		// = 2, i = 5) lands in slot 18.
		surgery.boxcoll = new GameObject[28];
		string[] grids = { "grid", "grid2", "grid3", "grid4" };
		for (int g = 0; g < 4; g++) {
			GameObject grid = Make (grids[g]);
			// Each grid starts at zero scale, hiding its cells; within a grid the cells sit at x =
			// 1.5i - 7, from -5.5 to 3.5.
			grid.transform.localScale = Vector3.zero;
			for (int i = 1; i <= 7; i++) {
				// Every grid sends selectItem with 1 to 7, so the item number alone does not say
				// which grid a cell belongs to; the slot in boxcoll does.
				surgery.boxcoll[7 * g + i - 1] = Cell (grids[g] + "_" + i, level, grid, i);
			}
		}

		// The belly, its layers and the gel.
		GameObject mom = Picture ("mom");
		for (int i = 1; i <= 4; i++) {
			// The four gel layers are children of mom and start transparent.
			Picture ("gel" + i, mom, 0f, 0.5f).GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
		Picture ("backLayer");
		// innerchild is a child of innerLayer with its renderer off.
		Picture ("innerchild", Picture ("innerLayer")).GetComponent<SpriteRenderer> ().enabled = false;
		Picture ("cutt1");
		// The line shows only where it lies inside a sprite mask.
		Picture ("line").GetComponent<SpriteRenderer> ().maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
		GameObject cut = Picture ("cut");
		// The cut's one-second clip ends in animatonend; the Animator starts disabled, with
		// AnimationEvent on the same object.
		Clip (cut, "animatonend").enabled = false;
		cut.AddComponent<AnimationEvent> ();
		surgery.toplayer = Picture ("toplayer");
		surgery.toplayer.SetActive (false);
		Picture ("medl1", null, 0f, -2f).GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		Picture ("ultraMac", null, 0f, 3f);
		Picture ("medicine", null, -8f, 0f);
		Picture ("drhand1", null, 3.83f, -10.88f);
		Picture ("drhand2", null, 7.73f, 5.69f);
		Picture ("babycollect", null, 9.7f, -5.64f);
		// Two newborn pictures, both inactive, at the same spot.
		surgery.babyies = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			surgery.babyies[i] = Picture ("newborn" + (i + 1), null, 0f, -1f);
			surgery.babyies[i].SetActive (false);
		}
		GameObject hintHand = Picture ("hand indicater", null, 0f, -3f);
		// The hint hand and the three pointers below all start with their Animators disabled; the
		// pointers are also invisible.
		hintHand.AddComponent<Animator> ().enabled = false;
		foreach (string name in new[] { "hand1", "hand11", "hand12" }) {
			GameObject pointer = Picture (name);
			pointer.GetComponent<SpriteRenderer> ().enabled = false;
			pointer.AddComponent<Animator> ().enabled = false;
		}
		surgery.stitchlayer = Make ("stitchlayer");
		for (int i = 0; i < 7; i++) {
			// Seven stitch points spaced 0.6 apart, from x = -1.8 to 1.8 at y = -1.95 under
			// stitchlayer; each has a 0.3-square collider and the stitch tag.
			GameObject stitch = Picture ("stitch" + (i + 1), surgery.stitchlayer, 0.6f * i - 1.8f, -1.95f);
			stitch.tag = "stitch";
			stitch.GetComponent<SpriteRenderer> ().enabled = false;
			stitch.AddComponent<BoxCollider> ().size = new Vector3 (0.3f, 0.3f, 1f);
		}
		// Deactivating the parent after filling it leaves every stitch inactive in the hierarchy
		// until stitchlayer is turned on.
		surgery.stitchlayer.SetActive (false);
		Picture ("bandage12");

		// The tools, each with the button that brings it.
		Button ("tube", level, "SelectTube", 0, null, -7f, 3.5f);
		// Tool leaves tube3's button disabled until a finished step enables it; Drag lets it be
		// moved, and _2dxFX_Wave is the wave effect.
		GameObject tube3 = Tool ("tube3", level, "ScaleGel", 8f, 1.5f);
		tube3.AddComponent<Drag> ();
		tube3.AddComponent<_2dxFX_Wave> ();
		// The gel inside the tube starts at a tenth of full size.
		Picture ("gelintube", tube3, -0.5f, 0f).transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
		Picture ("gelhand", null, 8f, 0f).AddComponent<Drag> ();
		Tool ("tissuebox", level, "tissuedown", -7f, 2f);
		Picture ("tissue2", null, 8f, 0f).AddComponent<Drag> ();
		Tool ("cottonball", level, "putMedicine", -7f, 0.5f);
		Picture ("cottonb2", null, 8f, -1.5f).AddComponent<Drag> ();
		Tool ("marker", level, "SelectMarker", -7f, -1f);
		// The marker starts at x = 8, and its stroke position is at x = 2.3 on the same row; the
		// cutter below follows the same pattern.
		Stroke (Picture ("marker1", null, 8f, 1.05f), 2.3f, 1.05f).AddComponent<Drag> ();
		Tool ("cutter", level, "SelectCutter", -7f, -2.5f);
		Stroke (Picture ("cutter1", null, 8f, -3.05f), 2.64f, -3.05f).AddComponent<Drag> ();
		Tool ("laser", level, "MoveLaserTool", 7f, 3.5f);
		GameObject lasertool = Stroke (Picture ("lasertool", null, -8f, -2.93f), -2.36f, -2.93f);
		lasertool.AddComponent<Drag> ();
		// The laser beam l1 rides on the laser tool, with zero width and height.
		Picture ("l1", lasertool).transform.localScale = new Vector3 (0f, 0f, 1f);
		GameObject lefthand1 = Tool ("lefthand1", level, "pushHand", -8f, -0.54f);
		Clip (lefthand1, "animatonend").enabled = false;
		lefthand1.AddComponent<AnimationEvent> ();
		// Both hands send pushHand, but only the left hand's clip ends in an event; the right
		// hand's clip has no event name.
		Clip (Tool ("righthand1", level, "pushHand", 8f, -0.45f), null).enabled = false;
		Tool ("stitchMac", level, "stitching", 7f, 2f);
		GameObject stMachine = Picture ("stMachine", null, 8f, -2.45f);
		stMachine.AddComponent<Drag> ();
		// The stitch machine's own collider is off; the needle below is a 0.3-square trigger half
		// a unit above it, the same size as the stitch colliders, reporting contacts through
		// ColliderScr.
		stMachine.GetComponent<BoxCollider> ().enabled = false;
		Clip (stMachine, null).enabled = false;
		GameObject stcoll = Make ("stcoll", stMachine, 0f, 0.5f);
		BoxCollider needle = stcoll.AddComponent<BoxCollider> ();
		needle.isTrigger = true;
		needle.size = new Vector3 (0.3f, 0.3f, 1f);
		stcoll.AddComponent<ColliderScr> ();
		Tool ("spray", level, "SelectSpray", 7f, 0.5f);
		GameObject spraybottle = Picture ("spraybottle", null, -8f, -2.46f);
		spraybottle.AddComponent<Drag> ();
		// The spray particles are a child of the bottle, so they move with it.
		Make ("spPar", spraybottle).AddComponent<ParticleSystem> ();
		Tool ("bandage", level, "MoveBandage", 7f, -1f);
		GameObject band11 = Stroke (Picture ("band11", null, -8f, -2.94f), -2.03f, -2.94f);
		band11.AddComponent<Drag> ();
		// The bandage cannot be pressed until its collider is enabled.
		band11.GetComponent<BoxCollider> ().enabled = false;

		Button ("nextbtn", level, "next", 0, null, 0f, 8f);
		Button ("back", level, "back", 0, null, -8f, 4.5f);
		Particles ("tbPar", "tisPar", "tisPar2", "ctPar", "ctPar2", "marPar", "cutterPar", "laserPar", "laserPar2", "stPar", "stPar2", "sprayPar",
			"banPar", "banPar2", "shine1", "shine2", "shine3", "taskComp", "SceneComp", "nextPar", "backPar");
		Sounds ("particle1", "taskS", "tubeS", "dipS", "pushS", "babycry", "openstomach", "markerS", "cutterS", "lazerS", "bandageS", "stitchS",
			"sprayS", "rubbingtube", "tisueRub", "cottonRub", "dragordrop", "acheivement");
	}

	/// <summary>An Animator whose one-second clip ends in the given animation event.</summary>
	static Animator Clip (GameObject go, string eventName) {
		// A one-second clip; eventName may be null, as for righthand1 and stMachine.
		Animator animator = go.AddComponent<Animator> ();
		animator.clipLength = 1f;
		animator.eventName = eventName;
		return animator;
	}

	/// <summary>A tool that Marker_Script_f strokes once it is placed; pos is where it goes back to.</summary>
	static GameObject Stroke (GameObject tool, float x, float y) {
		// Marker_icon and Marker are both the tool itself.
		Marker_Script_f stroke = tool.AddComponent<Marker_Script_f> ();
		stroke.Marker_icon = tool;
		stroke.Marker = tool;
		// Each tool gets its own packet pictures, named after it, such as marker1Packet and
		// marker1NextPacket.
		stroke.Current_Packet = Picture (tool.name + "Packet", null, -8f, 3.5f);
		stroke.Next_Packet = Picture (tool.name + "NextPacket", null, -7f, 3.5f);
		stroke.pos = new Vector3 (x, y);
		// The stroke script starts disabled.
		stroke.enabled = false;
		return tool;
	}
}
