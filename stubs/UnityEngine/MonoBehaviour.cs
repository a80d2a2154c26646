// Stand-in for UnityEngine.MonoBehaviour (Unity engine): script base; Awake/Start/Update... are called by name (see UnityHost), coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void ResetForCopy(GameObject copyOwner)
		{
			base.ResetForCopy(copyOwner);
			awoken = started = false;
		}

		// Awake once; called when the object is (or becomes) active in the hierarchy.
		internal void Wake()
		{
			if (awoken) return;
			awoken = true;
			UnityHost.Call(this, "Awake");
		}

		internal override void DestroyComponent()
		{
			StopAllCoroutines();
			// Unity calls OnDisable first on an enabled, active script; this stub skips it.
			if (awoken) UnityHost.Call(this, "OnDestroy");
			base.DestroyComponent();
		}

		// Runs the routine at once up to its first yield; the frame driver steps it afterwards.
		public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = UnityHost.FindMethod(GetType(), methodName, 0);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Begin((IEnumerator)m.Invoke(this, null), methodName);
		}

		Coroutine Begin(IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine, methodName);
			UnityHost.coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (var c in UnityHost.coroutines.ToArray())
				if (ReferenceEquals(c.owner, this) && c.methodName == methodName) c.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (var c in UnityHost.coroutines.ToArray())
				if (ReferenceEquals(c.owner, this)) c.Stop();
		}
	}
}
