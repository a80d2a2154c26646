// Stand-in for UnityEngine.Vector4 (Unity engine): 4D vector (shader parameters).
namespace UnityEngine
{
	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y) { this.x = x; this.y = y; z = 0; w = 0; }
	}
}
