// Stand-in for UnityEngine.Texture2D (Unity engine): a 2D texture that keeps real pixels (starts all clear); GetPixel follows wrapMode.
namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public int width { get; }
		public int height { get; }

		public void SetPixel(int x, int y, Color color)
		{
			// Drops out-of-range writes; Unity wraps or clamps them by wrapMode.
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		public Color GetPixel(int x, int y) => pixels[Wrap(y, height) * width + Wrap(x, width)];

		int Wrap(int i, int size) => wrapMode == TextureWrapMode.Repeat ? (i % size + size) % size : Mathf.Clamp(i, 0, size - 1);

		// Uploads the pixels to the GPU in Unity; nothing is rendered here, and GetPixel reads the pixels as set.
		public void Apply() { }
	}
}
