// Stand-in for UnityEngine.MonoBehaviour (Unity engine): script base; Awake/Start/Update... are called by name (see UnityHost), coroutines, Invoke.
using System.Collections;
using System.Linq;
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

		// Awake once, then OnEnable if enabled; called when the object is (or becomes) active in the hierarchy.
		internal void Wake()
		{
			if (!awoken) {
				awoken = true;
				UnityHost.Call(this, "Awake");
			}
			if (enabled && !destroyed && gameObject.activeInHierarchy) UnityHost.Call(this, "OnEnable");
		}

		internal void HierarchyDeactivated()
		{
			if (awoken && enabled) UnityHost.Call(this, "OnDisable");
			StopAllCoroutines();
		}

		internal override void DestroyComponent()
		{
			if (awoken && enabled && gameObject.activeInHierarchy) UnityHost.Call(this, "OnDisable");
			StopAllCoroutines();
			if (awoken) UnityHost.Call(this, "OnDestroy");
			base.DestroyComponent();
		}

		// Runs the routine at once up to its first yield; the frame driver steps it afterwards.
		public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = UnityHost.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Begin((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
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

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (var c in UnityHost.coroutines.ToArray())
				if (ReferenceEquals(c.owner, this) && c.routine == routine) c.Stop();
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && ReferenceEquals(routine.owner, this)) routine.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (var c in UnityHost.coroutines.ToArray())
				if (ReferenceEquals(c.owner, this)) c.Stop();
		}

		public void Invoke(string methodName, float time) => StartCoroutine(InvokeLater(methodName, time));

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			UnityHost.Call(this, methodName);
		}
	}
}
