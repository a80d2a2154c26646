// Stand-in for UnityEngine.Transform (Unity engine): parent/children, sibling order, local and world position (world = parent's position + local), scale; no rotation (nothing reads one).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps a parent/child tree where world position is the parent's position plus local, ignoring
	/// parent scale and rotation, unlike Unity. SetSiblingIndex does nothing on a root, and Find
	/// takes no '/' path, which Unity accepts.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		internal Transform() { }

		public Transform parent { get => parentTransform; set => SetParent(value, true); }

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (newParent == parentTransform) return;
			gameObject.ChangeHierarchy(() => {
				Vector3 world = position;
				SetParentRaw(newParent);
				if (worldPositionStays) position = world;
			});
		}

		// Re-links without waking or disabling anything (Instantiate and Destroy use it).
		internal void SetParentRaw(Transform newParent)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
		}

		public int GetSiblingIndex() => parentTransform == null ? 0 : parentTransform.children.IndexOf(this);

		public void SetSiblingIndex(int index)
		{
			if (parentTransform == null) return;
			var list = parentTransform.children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}

		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

		// A direct child by name.
		public Transform Find(string name) => children.Find(child => child.name == name);

		internal IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (var child in children.ToArray())
				foreach (var t in child.SelfAndDescendants())
					yield return t;
		}
	}
}
