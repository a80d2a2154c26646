// Stand-in for UnityEngine.AndroidJavaObject (Unity engine): a Java object behind JNI. Here the Java class is a C# class marked
// [JavaClass(name)] (any loaded assembly); calls go to its public method of that name by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Type javaType;
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			javaType = FindClass(className);
			if (javaType != null) instance = Activator.CreateInstance(javaType, args);
		}

		static Type FindClass(string className) =>
			AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
				.FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>()?.className == className);

		static IEnumerable<Type> Types(Assembly a)
		{
			try {
				return a.GetTypes();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where(t => t != null);
			}
		}

		// Unity allows CallStatic on an instance; it reaches the same class (a static method, or the instance's method).
		public void CallStatic(string methodName, params object[] args)
		{
			args = args ?? new object[0];
			MethodInfo m = javaType?.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null) return;
			try {
				m.Invoke(m.IsStatic ? null : instance, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
