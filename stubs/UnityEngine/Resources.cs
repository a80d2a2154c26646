// Stand-in for UnityEngine.Resources (Unity engine): loads files from the output's Resources folder as TextAssets; prefabs can't be loaded (null).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public sealed class Resources
	{
		// The text files the game ships (Unity reads more kinds as TextAssets).
		static readonly string[] textExtensions = { ".txt", ".json" };

		public static string folder => Path.Combine(AppContext.BaseDirectory, "Resources");

		// path is relative to Resources, with '/' and without extension, as in Unity.
		public static Object Load(string path)
		{
			string full = Path.Combine(folder, path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*")
				.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)
					&& textExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
			if (file == null) return null;
			return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(full) };
		}

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}
}
