// Stand-in for UnityEngine.Matrix4x4 (Unity engine): kept as the translation, rotation and scale it was made from (TRS).
namespace UnityEngine
{
	public struct Matrix4x4
	{
		Vector3 translation;
		Quaternion turn;
		Vector3 scale;

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, Vector3.one);

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, turn = q, scale = s };

		public Vector3 GetPosition() => translation;
		public Quaternion rotation => turn;
		public Vector3 lossyScale => scale;
		public bool isIdentity => translation == Vector3.zero && turn == Quaternion.identity && scale == Vector3.one;

		public override string ToString() => "TRS(" + translation + ", " + turn + ", " + scale + ")";
	}
}
