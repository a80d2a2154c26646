// Stand-in for UnityEngine.ExecuteInEditMode (Unity engine): Unity's mark for scripts that also run in the editor (no editor here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
