// Stand-in for UnityEngine.AudioClip (Unity engine): a sound asset; only its name and length (no samples are kept).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		AudioClip() { }

		/// <summary>
		/// Frequency 0 gives length 0 here; Unity throws instead.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, length = frequency == 0 ? 0f : (float)lengthSamples / frequency };
	}
}
