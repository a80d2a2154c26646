// Not a Unity class: the host side of the Unity stand-in. Unity's player loop is replaced by Frame/RunFrames/RunSeconds, which only
// the host (example, tests) calls; it also keeps the registry of live objects and running coroutines, and resets everything between runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityHost
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// Read by Application.platform.
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		// Every Debug.LogError / LogException text, and every exception a script threw inside a call the stand-in made (Unity logs and goes on).
		public static readonly List<string> errors = new List<string>();

		// Live objects without a parent, in creation order.
		public static GameObject[] roots => gameObjects.Where(g => g.transform.parent == null).ToArray();

		public static void Reset()
		{
			foreach (var go in roots) Object.Destroy(go);
			gameObjects.Clear();
			coroutines.Clear();
			PlayerPrefs.DeleteAll();
			Time.clock = Time.unscaledClock = 0;
			Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			SetScreenSize(1280, 720);
			platform = RuntimePlatform.WindowsPlayer;
			Application.openedURLs.Clear();
			errors.Clear();
		}

		public static void SetScreenSize(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		// One frame: time advances, then Start (once, before the first Update), FixedUpdate, Update, coroutines,
		// on the enabled scripts of active objects that existed when the frame began.
		public static void Frame(float deltaTime = 1f / 60f)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.unscaledClock += deltaTime;
			Time.clock += Time.deltaTime;
			var scripts = gameObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
			foreach (var mb in scripts)
				if (Runs(mb) && !mb.started) {
					mb.started = true;
					Call(mb, "Start");
				}
			foreach (var mb in scripts) if (Runs(mb) && mb.started) Call(mb, "FixedUpdate");
			foreach (var mb in scripts) if (Runs(mb) && mb.started) Call(mb, "Update");
			foreach (var c in coroutines.ToArray()) {
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.Stop();
				else if (c.Ready) c.Step();
			}
		}

		static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

		public static void RunFrames(int count, float deltaTime = 1f / 60f)
		{
			for (int i = 0; i < count; i++) Frame(deltaTime);
		}

		// As many frames as it takes for Time.time to advance by seconds.
		public static void RunSeconds(float seconds, float deltaTime = 1f / 60f)
		{
			double end = Time.clock + seconds * Time.timeScale - 1e-6;
			do Frame(deltaTime); while (Time.clock < end && Time.timeScale > 0f);
		}

		// The instance method of that name and parameter count on the script's type or its bases (private ones too), most derived first.
		internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
		{
			var key = (type, name, parameterCount);
			if (methods.TryGetValue(key, out var found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount && !m.IsGenericMethodDefinition);
			return methods[key] = found;
		}

		// Calls a message such as Awake/Start/Update if the script defines it.
		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m != null) Invoke(mb, m, null);
		}

		// SendMessage's delivery: a method with one parameter takes the value, one without takes nothing. False if the script has neither.
		internal static bool Message(MonoBehaviour mb, string name, object value)
		{
			MethodInfo one = FindMethod(mb.GetType(), name, 1), none = FindMethod(mb.GetType(), name, 0);
			if (one != null && (value != null || none == null)) Invoke(mb, one, new[] { value });
			else if (none != null) Invoke(mb, none, null);
			else return false;
			return true;
		}

		static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try {
				m.Invoke(mb, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			} catch (ArgumentException e) {
				Debug.LogException(e);
			}
		}
	}
}
