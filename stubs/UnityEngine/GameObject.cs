// Stand-in for UnityEngine.GameObject (Unity engine): a scene object holding a Transform and components; activation, Find, SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool dying;
		bool selfActive = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			var t = new Transform();
			t.owner = this;
			this.components.Add(t);
			UnityHost.gameObjects.Add(this);
			foreach (var type in components) AddComponent(type);
		}

		public Transform transform => (Transform)components[0];

		// Rendering/physics layer number (0 = Default); kept and copied, nothing reads it here.
		public int layer { get; set; }

		public bool activeSelf { get => selfActive; internal set => selfActive = value; }

		public bool activeInHierarchy => selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		[Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
		public bool active => activeInHierarchy;

		public void SetActive(bool value)
		{
			if (value == selfActive || destroyed) return;
			ChangeHierarchy(() => selfActive = value);
		}

		// Runs a change that may alter activeInHierarchy below this object, then wakes what became active and stops the coroutines
		// of what became inactive, calling OnDisable on its enabled scripts (parents first).
		internal void ChangeHierarchy(Action change)
		{
			var tree = transform.SelfAndDescendants().Select(t => t.gameObject).ToList();
			var before = tree.Select(g => g.activeInHierarchy).ToList();
			change();
			for (int i = 0; i < tree.Count; i++) {
				var go = tree[i];
				if (go.destroyed || go.activeInHierarchy == before[i]) continue;
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray()) {
					if (mb.destroyed || go.activeInHierarchy == before[i]) continue;
					// Becoming active only wakes (Awake once) here; Unity would also call OnEnable
					// on enabled scripts.
					if (!before[i]) mb.Wake();
					else {
						mb.StopAllCoroutines();
						if (mb.enabled) UnityHost.Call(mb, "OnDisable");
					}
				}
			}
		}

		// Awake for every component of the active objects of a fresh tree.
		internal void WakeTree()
		{
			foreach (var t in transform.SelfAndDescendants().ToArray())
				foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
					if (!mb.destroyed && t.gameObject.activeInHierarchy) mb.Wake();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) throw new InvalidOperationException("A GameObject already has a Transform.");
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy) mb.Wake();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault(c => !((Object)(object)c).destroyed);

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

		public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

		public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			transform.SelfAndDescendants().Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent) {
				var c = t.gameObject.GetComponent<T>();
				if (c != null && t.gameObject.activeInHierarchy) return c;
			}
			return default;
		}

		// Finds an active object by name.
		public static GameObject Find(string name) => UnityHost.gameObjects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);

		// Calls the method of that name (public or not, no parameter or one) on every MonoBehaviour of this object; inactive objects get nothing.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
				if (!mb.destroyed && UnityHost.Message(mb, methodName, value)) received = true;
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal void DestroyTree()
		{
			if (dying) return;
			dying = true;
			var tree = transform.SelfAndDescendants().Select(t => t.gameObject).ToList();
			foreach (var go in tree)
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray()) {
					mb.StopAllCoroutines();
					// Only OnDestroy is called here; Unity calls OnDisable first on enabled
					// scripts of active objects.
					if (mb.awoken && !mb.destroyed) UnityHost.Call(mb, "OnDestroy");
				}
			foreach (var go in tree) {
				foreach (var c in go.components) c.destroyed = true;
				go.destroyed = true;
				UnityHost.gameObjects.Remove(go);
			}
			transform.SetParentRaw(null);
		}
	}
}
