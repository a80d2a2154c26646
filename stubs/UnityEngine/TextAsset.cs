// Stand-in for UnityEngine.TextAsset (Unity engine): a text/binary file loaded by Resources.Load.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;

		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }

		internal TextAsset(byte[] data) => this.data = data;

		public byte[] bytes => (byte[])data.Clone();

		// UTF-8 text without the byte order mark.
		public string text => new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');

		public override string ToString() => text;
	}
}
