// Stand-in for UnityEngine.Material (Unity engine): shader parameters (main texture, named vectors); nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		internal Material() => name = "Material";

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			vectors = new Dictionary<string, Vector4>(source.vectors);
		}

		public Texture mainTexture { get; set; }

		public void SetVector(string name, Vector4 value) => vectors[name] = value;
	}
}
