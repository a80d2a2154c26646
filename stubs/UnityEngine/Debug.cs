// Stand-in for UnityEngine.Debug (Unity engine): the console log; warnings and errors are prefixed, errors are also kept in UnityHost.errors.
using System;

namespace UnityEngine
{
	public class Debug
	{
		static string Text(object message) => message == null ? "Null" : message.ToString();

		public static void Log(object message) => Console.WriteLine(Text(message));
		public static void Log(object message, Object context) => Log(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + Text(message));

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + Text(message));
			UnityHost.errors.Add(Text(message));
		}

		public static void LogError(object message, Object context) => LogError(message);

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
			UnityHost.errors.Add(exception.ToString());
		}
	}
}
