// Not a Unity class: host-side mark for a C# class that plays a Java class behind AndroidJavaObject (e.g. [JavaClass("ixty.bridge.IxtyUnityBridge")]).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class JavaClassAttribute : Attribute
	{
		public readonly string className;

		public JavaClassAttribute(string className) => this.className = className;
	}
}
