// Stand-in for UnityEngine.SerializeField (Unity engine): Unity's mark for a private field the inspector saves (Instantiate copies every field anyway).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
