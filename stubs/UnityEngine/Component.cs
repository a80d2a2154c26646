// Stand-in for UnityEngine.Component (Unity engine): a part of a GameObject; reaches its object, transform and sibling components.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;

		public Transform transform => owner?.transform;

		public override string name { get => owner?.name; set { if (owner != null) owner.name = value; } }

		public T GetComponent<T>() => owner.GetComponent<T>();

		public T GetComponentInChildren<T>(bool includeInactive = false) => owner.GetComponentInChildren<T>(includeInactive);

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => owner.GetComponentsInChildren<T>(includeInactive);

		public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();

		public void SendMessage(string methodName, object value = null) => owner.SendMessage(methodName, value);

		// A copy made by Instantiate belongs to the copied object and starts unwoken.
		internal virtual void ResetForCopy(GameObject copyOwner) => owner = copyOwner;

		internal virtual void DestroyComponent()
		{
			if (this is Transform) {
				Debug.LogError("Can't destroy Transform component of '" + name + "'. Destroy the GameObject instead.");
				return;
			}
			destroyed = true;
			owner.components.Remove(this);
		}
	}
}
