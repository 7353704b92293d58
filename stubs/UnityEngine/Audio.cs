// Part of the stand-in for the game engine: sound, written to the console instead of played.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>
		/// For the host: a blank placeholder clip.
		/// </summary>
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public static class AudioListener
	{
		/// <summary>
		/// While true nothing is heard.
		/// </summary>
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float maxDistance;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (!mute)
				Hear(clip);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Hear(clip);
		}

		static void Hear(AudioClip clip)
		{
			if (!AudioListener.pause)
				Console.WriteLine("[sound] " + clip?.name);
		}
	}
}
