// Stand-in of the Unity engine's UI components: state only, nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		/// <summary>Shown instead of sprite while set.</summary>
		public Sprite overrideSprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class ScrollRect : Behaviour
	{
	}
}
