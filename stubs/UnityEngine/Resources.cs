// Stand-in for UnityEngine.Resources (Unity engine): loads files from the output's Resources folder as TextAssets; prefabs can't be loaded (null).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public sealed class Resources
	{
		static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".csv", ".xml", ".html", ".htm", ".yaml", ".fnt" };
		internal static readonly Dictionary<string, TextAsset> loaded = new Dictionary<string, TextAsset>();

		public static string folder => Path.Combine(AppContext.BaseDirectory, "Resources");

		// path is relative to Resources, with '/' and without extension, as in Unity.
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out var cached) && cached != null) return cached;
			string full = Path.Combine(folder, path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*")
				.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)
					&& textExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
			if (file == null) return null;
			var asset = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(full) };
			loaded[path] = asset;
			return asset;
		}

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}
}
