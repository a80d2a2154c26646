// Stand-in for UnityEngine.Texture2D (Unity engine): a 2D texture that keeps real pixels (starts all clear); GetPixel follows wrapMode.
namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		readonly Color[] pixels;
		readonly int w, h;

		public Texture2D(int width, int height)
		{
			w = width;
			h = height;
			pixels = new Color[width * height];
		}

		public override int width { get => w; set { } }
		public override int height { get => h; set { } }

		// Host-side (not Unity API): how many times Apply uploaded the pixels.
		public int appliedCount { get; private set; }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = color;
		}

		public Color GetPixel(int x, int y) => pixels[Wrap(y, h) * w + Wrap(x, w)];

		int Wrap(int i, int size)
		{
			switch (wrapMode) {
			case TextureWrapMode.Repeat: return (i % size + size) % size;
			case TextureWrapMode.Mirror: {
				int period = (i % (2 * size) + 2 * size) % (2 * size);
				return period < size ? period : 2 * size - 1 - period;
			}
			case TextureWrapMode.MirrorOnce: return Mathf.Clamp(i < 0 ? -i - 1 : i, 0, size - 1);
			default: return Mathf.Clamp(i, 0, size - 1);
			}
		}

		public Color[] GetPixels() => (Color[])pixels.Clone();

		public void Apply() => appliedCount++;
	}
}
