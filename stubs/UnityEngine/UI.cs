// Stand-in of the Unity engine's UI components: state only, nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		Sprite shown;
		/// <summary>Shown instead of sprite while set; reads sprite while not.</summary>
		public Sprite overrideSprite { get => shown != null ? shown : sprite; set => shown = value; }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class ScrollRect : Behaviour
	{
	}
}
