// Stand-in for UnityEngine.Coroutine (Unity engine): a running routine of a MonoBehaviour, stepped by UnityHost.Frame after Update.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		int resumeFrame;
		double resumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}

		internal bool Ready => !done && Time.frameCount >= resumeFrame && Time.clock >= resumeTime;

		internal void Stop()
		{
			done = true;
			UnityHost.coroutines.Remove(this);
		}

		// Runs until the routine yields something to wait for, or ends. A yielded IEnumerator runs first, inside this routine.
		internal void Step()
		{
			while (!done) {
				IEnumerator top = stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					Stop();
					return;
				}
				if (done) return;
				if (!moved) {
					stack.Pop();
					if (stack.Count == 0) Stop();
					continue;
				}
				switch (top.Current) {
				case IEnumerator nested:
					stack.Push(nested);
					continue;
				case WaitForSeconds wait:
					resumeTime = Time.clock + wait.seconds;
					resumeFrame = Time.frameCount + 1;
					return;
				// Other values resume next frame; Unity waits for a yielded Coroutine to end.
				default:
					resumeFrame = Time.frameCount + 1;
					return;
				}
			}
		}
	}
}
