// Stand-in for UnityEngine.GUI (Unity engine): the immediate-mode GUI; only its transform matrix is kept (nothing is drawn).
namespace UnityEngine
{
	public class GUI
	{
		public static Matrix4x4 matrix { get; set; }
	}
}
