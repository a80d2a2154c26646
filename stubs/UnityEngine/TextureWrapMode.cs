// Stand-in for UnityEngine.TextureWrapMode (Unity engine): how texture coordinates outside the texture are read.
namespace UnityEngine
{
	public enum TextureWrapMode
	{
		Repeat = 0,
		/// <summary>
		/// Unity also has Mirror and MirrorOnce.
		/// </summary>
		Clamp = 1,
	}
}
