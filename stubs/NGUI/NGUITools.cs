// Stand-in for NGUI's NGUITools: helpers to add children, (de)activate and destroy objects.
using UnityEngine;

public static class NGUITools {
	// An empty child object under parent (a root object when parent is null).
	public static GameObject AddChild(GameObject parent) {
		GameObject go = new GameObject();
		Attach(go, parent);
		return go;
	}

	// A copy of prefab under parent (a root object when parent is null); an empty child when there is no prefab.
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		if (prefab == null) return AddChild(parent);
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null) Attach(go, parent);
		return go;
	}

	static void Attach(GameObject go, GameObject parent) {
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	// Activates or deactivates the object. As in NGUI, activating an object none of whose children is active
	// activates those children too, down the hierarchy.
	public static void SetActive(GameObject go, bool state) {
		if (go == null) return;
		if (state) Activate(go.transform);
		else SetActiveSelf(go, false);
	}

	static void Activate(Transform t) {
		SetActiveSelf(t.gameObject, true);
		for (int i = 0; i < t.childCount; ++i) {
			if (t.GetChild(i).gameObject.activeSelf) return;
		}
		for (int i = 0; i < t.childCount; ++i) {
			Activate(t.GetChild(i));
		}
	}

	public static void SetActiveSelf(GameObject go, bool state) {
		if (go != null && go.activeSelf != state) go.SetActive(state);
	}

	// Destroys the object; a GameObject leaves its parent at once.
	public static void Destroy(Object obj) {
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}
}
