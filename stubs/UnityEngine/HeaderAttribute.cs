// Stand-in for UnityEngine.HeaderAttribute (Unity engine): an inspector heading above a field (no inspector here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}
