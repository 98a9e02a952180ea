// Plain stand-in of the maker's ad / cross-promotion SDK: this app's store id, the screen layout
// of a banner, and the link checker, which fetches nothing and only logs that it was asked.
using UnityEngine;

namespace sp
{
	public static class AdsIds
	{
		public static string appId = "this.app.store.id";
	}

	public enum ResolutionType { Portrait, LandScape }

	public class CheckLink : MonoBehaviour
	{
		void CheckNow() => Debug.Log("CheckNow");
	}
}
