// Stand-in for UnityEngine.Sprite (Unity engine): a 2D picture asset; art is not shipped, so only its name is kept.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
	}
}
