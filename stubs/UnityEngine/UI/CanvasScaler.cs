// Stand-in for UnityEngine.UI.CanvasScaler (Unity UI): scales a canvas to the screen from a reference resolution.
namespace UnityEngine.UI
{
	public class CanvasScaler : Behaviour
	{
		public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
	}
}
