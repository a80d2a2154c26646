// Stand-in for UnityEngine.Matrix4x4 (Unity engine): kept as the translation, rotation and scale it was made from (TRS).
namespace UnityEngine
{
	public struct Matrix4x4
	{
		Vector3 translation;
		Quaternion turn;
		Vector3 scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, turn = q, scale = s };

		/// <summary>
		/// Unity prints the sixteen entries; this prints the TRS parts.
		/// </summary>
		public override string ToString() => "TRS(" + translation + ", " + turn + ", " + scale + ")";
	}
}
