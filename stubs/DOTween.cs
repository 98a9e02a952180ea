// Working replacement of DOTween's Transform.DOJump: the world position goes to the end point over
// the duration in a number of arcs of the given height, and ends exactly on it.
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static void DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			Jump jump = target.gameObject.AddComponent<Jump>();
			jump.start = target.position; jump.end = endValue; jump.power = jumpPower;
			jump.jumps = numJumps; jump.duration = duration; jump.snapping = snapping;
		}
	}

	class Jump : MonoBehaviour
	{
		internal Vector3 start, end;
		internal float power, duration, elapsed;
		internal int jumps;
		internal bool snapping;

		void Update()
		{
			if (elapsed >= duration) return;
			elapsed += Time.deltaTime;
			float t = elapsed >= duration - 1e-4f ? 1f : elapsed / duration;
			Vector3 p = t == 1f ? end : Vector3.Lerp(start, end, t) + new Vector3(0f, power * System.Math.Abs((float)System.Math.Sin(System.Math.PI * jumps * t)), 0f);
			transform.position = snapping ? new Vector3((float)System.Math.Round(p.x), (float)System.Math.Round(p.y), (float)System.Math.Round(p.z)) : p;
			if (t == 1f) Destroy(this);
		}
	}
}
