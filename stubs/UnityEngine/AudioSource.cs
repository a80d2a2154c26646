// Stand-in for UnityEngine.AudioSource (Unity engine): plays clips; nothing is heard, each play is recorded in `played`.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		// Host-side record of one play (not Unity API).
		public sealed class Played
		{
			public AudioClip clip;
		}

		public readonly List<Played> played = new List<Played>();

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }

		bool playing;
		float startTime;

		// A non-looping clip stops by itself when its length has passed.
		public bool isPlaying => playing && clip != null && (loop || Time.time < startTime + clip.length);

		public void Play()
		{
			if (clip == null) return;
			playing = true;
			startTime = Time.time;
			played.Add(new Played { clip = clip });
		}

		public void Stop() => playing = false;

		/// <summary>
		/// volumeScale is ignored here; Unity scales the clip's volume by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (clip != null) played.Add(new Played { clip = clip });
		}
	}
}
