// Stand-in for UnityEngine.Physics (Unity engine): no colliders exist in the stand-in, so a raycast hits nothing.
namespace UnityEngine
{
	public class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			return false;
		}
	}
}
