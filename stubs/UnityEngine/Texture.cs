// Stand-in for UnityEngine.Texture (Unity engine): base of textures; size and wrap mode.
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}
}
