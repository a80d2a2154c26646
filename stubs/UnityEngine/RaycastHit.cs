// Stand-in for UnityEngine.RaycastHit (Unity engine): what a raycast hit; never filled, since the stand-in has no colliders.
namespace UnityEngine
{
	public struct RaycastHit
	{
	}
}
