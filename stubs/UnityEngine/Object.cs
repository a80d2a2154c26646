// Stand-in for UnityEngine.Object (Unity engine): base of every engine object; name, Destroy, Instantiate, Find, Unity's "destroyed == null" rule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value; }

		static bool IsNull(Object o) => (object)o == null || o.destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}

		public override int GetHashCode() => base.GetHashCode();

		// Unity destroys at the end of the frame; here the object is destroyed at once (it compares equal to null right after the call).
		public static void Destroy(Object obj)
		{
			if (IsNull(obj)) return;
			if (obj is GameObject go) go.DestroyTree();
			else if (obj is Component c) c.DestroyComponent();
			else obj.destroyed = true;
		}

		// No scenes are loaded or unloaded in the stand-in: objects live until destroyed or UnityHost.Reset anyway.
		public static void DontDestroyOnLoad(Object target) { }

		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
			(T)Clone(original, position);

		// As in Unity, the array is of the asked type, so callers may cast it (T[]).
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = LiveObjects(type).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			found.CopyTo(typed, 0);
			return typed;
		}

		public static Object FindObjectOfType(Type type) => LiveObjects(type).FirstOrDefault();

		public static T[] FindObjectsOfType<T>() where T : Object => LiveObjects(typeof(T)).Cast<T>().ToArray();

		public static T FindObjectOfType<T>() where T : Object => (T)LiveObjects(typeof(T)).FirstOrDefault();

		static IEnumerable<Object> LiveObjects(Type type)
		{
			foreach (var go in UnityHost.gameObjects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (var c in go.components.ToArray())
					if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
			}
		}

		// ---- Instantiate: copy the tree, point the copies' references into the tree at the copies, wake the copy ----

		static Object Clone(Object original, Vector3? position)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var copies = new List<Component>();
			GameObject root = CopyTree(source, map, copies);
			root.name = source.name + "(Clone)";
			foreach (var c in copies) RemapFields(c, map);
			// The copy is a root object standing where the original stands in the world, unless given a place (transforms keep no rotation).
			root.transform.position = position ?? source.transform.position;
			if (root.activeInHierarchy) root.WakeTree();
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> copies)
		{
			var copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			copy.layer = source.layer;
			map[source] = copy;
			Transform st = source.transform, ct = copy.transform;
			ct.localPosition = st.localPosition;
			ct.localScale = st.localScale;
			map[st] = ct;
			foreach (var c in source.components) {
				if (c is Transform || c.destroyed) continue;
				var cc = (Component)c.MemberwiseClone();
				cc.ResetForCopy(copy);
				copy.components.Add(cc);
				map[c] = cc;
				copies.Add(cc);
			}
			foreach (var child in st.children.ToArray())
				if (!child.destroyed)
					CopyTree(child.gameObject, map, copies).transform.SetParentRaw(ct);
			return copy;
		}

		static readonly Dictionary<Type, FieldInfo[]> copyFields = new Dictionary<Type, FieldInfo[]>();

		// Every instance field of the component's own types (private ones of base classes too), down to the engine's own bases.
		static FieldInfo[] FieldsOf(Type type)
		{
			if (copyFields.TryGetValue(type, out var cached)) return cached;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			return copyFields[type] = list.ToArray();
		}

		static void RemapFields(Component copy, Dictionary<Object, Object> map)
		{
			foreach (var f in FieldsOf(copy.GetType())) {
				object value = f.GetValue(copy);
				if (value is Object o) {
					if (map.TryGetValue(o, out var mapped)) f.SetValue(copy, mapped);
				} else if (value is Array array) {
					var fresh = (Array)array.Clone();
					for (int i = 0; i < fresh.Length; i++)
						if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out var m)) fresh.SetValue(m, i);
					f.SetValue(copy, fresh);
				} else if (value is IList list && value.GetType().IsGenericType
					&& value.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
					var fresh = (IList)Activator.CreateInstance(value.GetType(), list);
					for (int i = 0; i < fresh.Count; i++)
						if (fresh[i] is Object e && map.TryGetValue(e, out var m)) fresh[i] = m;
					f.SetValue(copy, fresh);
				}
			}
		}
	}
}
