// Stand-in for UnityEngine.AndroidJavaObject (Unity engine): a Java object behind JNI. Here the Java class is a C# class marked
// [JavaClass(name)] (any loaded assembly); calls go to its public method of that name by reflection; every call is recorded in `calls`.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		// Host-side record: "className.method(arg, arg)" for every Call/CallStatic.
		public static readonly List<string> calls = new List<string>();

		readonly string className;
		readonly Type javaType;
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			javaType = FindClass(className);
			if (javaType == null) return;
			bool argsFit = args != null && args.Length > 0
				&& javaType.GetConstructors().Any(c => c.GetParameters().Length == args.Length);
			instance = argsFit ? Activator.CreateInstance(javaType, args) : Activator.CreateInstance(javaType);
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

		public void Call(string methodName, params object[] args) => Route(methodName, args);

		public T Call<T>(string methodName, params object[] args) => Convert<T>(Route(methodName, args));

		// Unity allows CallStatic on an instance; it reaches the same class (a static method, or the instance's method).
		public void CallStatic(string methodName, params object[] args) => Route(methodName, args);

		public T CallStatic<T>(string methodName, params object[] args) => Convert<T>(Route(methodName, args));

		object Route(string methodName, object[] args)
		{
			args = args ?? new object[0];
			calls.Add(className + "." + methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
			MethodInfo m = javaType?.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null) return null;
			try {
				return m.Invoke(m.IsStatic ? null : instance, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		static T Convert<T>(object value) => value == null ? default : (T)value;

		public void Dispose() { }
	}
}
