// Stand-in for UnityEngine.Texture (Unity engine): base of textures; wrap mode.
namespace UnityEngine
{
	public class Texture : Object
	{
		public TextureWrapMode wrapMode { get; set; }
	}
}
