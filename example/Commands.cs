// The example's typed commands, turned into frames and pointer input on the engine stand-in.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wraps a writer and plays one typed command per Run call against Host, then echoes whatever
/// Host.Log gained, so the log lines a command causes appear right after it.
/// </summary>
public class Commands {
	readonly TextWriter output;
	/// <summary>
	/// Index of the first Host.Log entry not yet written; it only grows, so each entry is printed
	/// once however often PrintLog is called.
	/// </summary>
	int printed;

	public Commands (TextWriter output) {
		this.output = output;
	}

	/// <summary>Prints what the log gained since the last call.</summary>
	public void PrintLog () {
		for (; printed < Host.Log.Count; printed++) {
			output.WriteLine (Host.Log[printed]);
		}
	}

	public void Run (string line) {
		// A null separator splits on whitespace, and RemoveEmptyEntries drops runs of spaces; a
		// blank line gives no words and is ignored.
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		try {
			switch (words[0]) {
			// A missing argument word throws IndexOutOfRangeException, and a bad number throws
			// FormatException; both are caught below and reported without running anything
			// further.
			case "wait": Host.RunSeconds (Number (words[1])); break;
			case "click": Drag (words[1], null, 0, 0); break;
			// The optional fifth word sets the frame count, default 30, so "drag soap1 0 2" moves
			// in 30 frames and "drag soap1 0 2 5" in 5.
			case "drag": Drag (words[1], new Vector3 (Number (words[2]), Number (words[3])), words.Length > 4 ? int.Parse (words[4]) : 30, 0); break;
			// The fourth word is required here: the pointer moves in 30 frames and then circles
			// the target for that many frames.
			case "rub": Drag (words[1], new Vector3 (Number (words[2]), Number (words[3])), 30, int.Parse (words[4])); break;
			case "show": Show (words[1]); break;
			case "prefs": foreach (var pref in Host.Prefs) output.WriteLine (pref.Key + "=" + pref.Value); break;
			default: output.WriteLine ("unknown command: " + words[0]); break;
			}
		} catch (IndexOutOfRangeException) {
			output.WriteLine ("missing argument: " + line);
		} catch (FormatException) {
			output.WriteLine ("not a number: " + line);
		}
		// Runs after errors too, so anything Host logged is still shown.
		PrintLog ();
	}

	static float Number (string word) => float.Parse (word, CultureInfo.InvariantCulture);

	/// <summary>
	/// Presses on the object, moves the pointer to the target over the frames, then around it
	/// (within 0.1) for the rub frames, and releases. Without a target it is a click.
	/// </summary>
	void Drag (string name, Vector3? target, int frames, int rubFrames) {
		GameObject go = GameObject.Find (name);
		// Host.Press returns null when the press took; any other value is the reason it did not.
		string why = go == null ? name + " is not an active object" : Host.Press (go);
		if (why != null) {
			output.WriteLine ("cannot press: " + why);
			return;
		}
		// One frame runs before the first move so the press is seen on its own. A click passes 0
		// frames, so neither loop runs and the null target is never read.
		Host.RunFrame ();
		Vector3 start = Host.PointerWorld;
		for (int i = 1; i <= frames; i++) {
			// i / frames ends at exactly 1, so the last step lands on the target; with 30 frames
			// the first step covers 1/30 of the way.
			Host.MovePointer (Vector3.Lerp (start, target.Value, i / (float)frames));
			Host.RunFrame ();
		}
		for (int i = 1; i <= rubFrames; i++) {
			// The angle grows by a quarter of pi per frame, so the pointer circles the target at
			// radius 0.1 once every 8 frames.
			double turn = i * Math.PI / 4;
			Host.MovePointer (target.Value + new Vector3 ((float)(0.1 * Math.Cos (turn)), (float)(0.1 * Math.Sin (turn))));
			Host.RunFrame ();
		}
		Host.Release ();
		Host.RunFrame ();
	}

	void Show (string name) {
		// Searches all objects, not just active ones as GameObject.Find does; ordering by
		// !activeInHierarchy puts active objects (false) first, so an active one wins a name
		// clash.
		GameObject go = Host.Objects.Where (o => o.name == name).OrderBy (o => !o.activeInHierarchy).FirstOrDefault ();
		if (go == null) {
			output.WriteLine (name + " does not exist");
			return;
		}
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		Image image = go.GetComponent<Image> ();
		// A SpriteRenderer's sprite is preferred; otherwise an Image's overrideSprite, falling
		// back to its sprite.
		Sprite sprite = renderer != null ? renderer.sprite : image != null ? image.overrideSprite ?? image.sprite : null;
		Transform t = go.transform;
		output.WriteLine (string.Format (CultureInfo.InvariantCulture,
			"{0} active={1} pos={2:F2},{3:F2} local={4:F2},{5:F2} scale={6:F2},{7:F2} z={8:F2} sprite={9} alpha={10} text={11} on={12}",
			name, go.activeInHierarchy, t.position.x, t.position.y, t.localPosition.x, t.localPosition.y, t.localScale.x, t.localScale.y,
			t.eulerAngles.z, sprite == null ? "-" : sprite.name + (sprite.texture == null ? "" : $"({sprite.rect.width}x{sprite.rect.height})"),
			renderer == null ? "-" : renderer.color.a.ToString ("F2", CultureInfo.InvariantCulture),
			go.GetComponent<Text> ()?.text ?? "-", string.Join (",", Host.EnabledComponents (go))));
	}
}
