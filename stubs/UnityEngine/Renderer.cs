// Stand-in for UnityEngine.Renderer (Unity engine): draws its object with a material; as in Unity, reading `material` gives this
// renderer its own instance (made on first read, and again for a copy made by Instantiate).
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material current;
		bool ownInstance;

		public Material material {
			get {
				if (!ownInstance) {
					current = current == null ? new Material() : new Material(current);
					ownInstance = true;
				}
				return current;
			}
		}

		internal override void ResetForCopy(GameObject copyOwner)
		{
			base.ResetForCopy(copyOwner);
			ownInstance = false;
		}
	}
}
