// Working replacement of the iTween tween library: MoveTo, ScaleTo, RotateTo, ShakeRotation and
// Stop. Each tween is a component on its object that runs on the frame loop while the object is
// active, and ends exactly on its target.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack, easeInOutBounce, spring }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Shake }

	Kind kind;
	bool local, done;
	bool[] axes;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		// Pairs args as key, value. An odd trailing argument is dropped here, whereas iTween's own
		// Hash logs an error and returns null when the count is odd.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>"x" and "y" move only those axes; "position" moves all three.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		bool local = args["islocal"] is bool b && b;
		Vector3 now = local ? target.transform.localPosition : target.transform.position;
		Vector3 to = args["position"] is Vector3 p ? p : new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));
		bool all = args.ContainsKey("position");
		Launch(target, Kind.Move, local, now, to, args, new[] { all || args.ContainsKey("x"), all || args.ContainsKey("y"), all || args.ContainsKey("z") });
	}

	/// <summary>
	/// Only a Vector3 under "scale" is read, and the cast fails without one, whereas iTween's
	/// ScaleTo also takes separate "x", "y" and "z" keys.
	/// </summary>
	public static void ScaleTo(GameObject target, Hashtable args) =>
		Launch(target, Kind.Scale, true, target.transform.localScale, (Vector3)args["scale"], args, new[] { true, true, true });

	/// <summary>Turns "z" degrees the short way round.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		bool local = args["islocal"] is bool b && b;
		float now = Angle(target, local), delta = ((Number(args, "z", now) - now) % 360f + 540f) % 360f - 180f;
		Launch(target, Kind.Rotate, local, new Vector3(0f, 0f, now), new Vector3(0f, 0f, now + delta), args, null);
	}

	/// <summary>Shakes the z angle within +- amount.z, less and less, then returns to where it was.</summary>
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		bool local = args["islocal"] is bool b && b;
		float now = Angle(target, local);
		Launch(target, Kind.Shake, local, new Vector3(0f, 0f, now), (Vector3)args["amount"], args, null);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList()) tween.End();
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	static float Angle(GameObject target, bool local) =>
		local && target.transform.parent != null ? target.transform.eulerAngles.z - target.transform.parent.eulerAngles.z : target.transform.eulerAngles.z;

	static void Launch(GameObject target, Kind kind, bool local, Vector3 from, Vector3 to, Hashtable args, bool[] axes)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) running.End();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind; tween.local = local; tween.from = from; tween.to = to; tween.axes = axes;
		// Only time, easetype and looptype are read. iTween itself also honours keys such as
		// "delay" and "oncomplete", which this stub ignores.
		tween.time = Number(args, "time", 1f);
		tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
		tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
	}

	void End()
	{
		done = true;
		Destroy(this);
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < time - 1e-4f)
		{
			Apply(Ease(elapsed / time));
			return;
		}
		Apply(1f);
		elapsed = 0f;
		if (loop == LoopType.none) End();
		else if (loop == LoopType.pingPong && kind != Kind.Shake) (from, to) = (to, from);
	}

	void Apply(float e)
	{
		Vector3 value = e == 1f ? to : from + (to - from) * e;
		switch (kind)
		{
			case Kind.Move:
				Vector3 now = local ? transform.localPosition : transform.position;
				value = new Vector3(axes[0] ? value.x : now.x, axes[1] ? value.y : now.y, axes[2] ? value.z : now.z);
				if (local) transform.localPosition = value; else transform.position = value;
				break;
			case Kind.Scale:
				transform.localScale = value;
				break;
			case Kind.Rotate:
				SetAngle(value.z);
				break;
			case Kind.Shake:
				SetAngle(from.z + (e == 1f ? 0f : to.z * (1f - e) * UnityEngine.Random.Range(-1f, 1f)));
				break;
		}
	}

	void SetAngle(float z)
	{
		float parent = local && transform.parent != null ? transform.parent.eulerAngles.z : 0f;
		transform.eulerAngles = new Vector3(0f, 0f, z + parent);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeInOutBack:
				const float s = 1.70158f * 1.525f;
				return t < 0.5f ? 2f * t * 2f * t * ((s + 1f) * 2f * t - s) / 2f
					: ((2f * t - 2f) * (2f * t - 2f) * ((s + 1f) * (2f * t - 2f) + s) + 2f) / 2f;
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			case EaseType.spring:
				return 1f - (1f - t) * (1f - t) * (float)Math.Cos(3.5 * Math.PI * t);
			default:
				return t;
		}
	}

	/// <summary>A ball dropped from 1 that bounces three times, landing at 1 when t is 1.</summary>
	static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f) return k * t * t;
		if (t < 2f / 2.75f) return k * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f) return k * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return k * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
