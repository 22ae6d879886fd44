using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.audio {
	public enum AudioChannel {
		Music,
		Sfx
	}

	/// <summary>
	/// Plays clips on the channels.
	/// </summary>
	public interface IAudioPlayer {
		void Play(AudioClip clip, AudioChannel channel, float delay);
	}

	/// <summary>
	/// Plays each channel through an audio source of its own, on an object that lives through the
	/// scenes.
	/// </summary>
	public class AudioPlayer : IAudioPlayer {

		private readonly Dictionary<AudioChannel, AudioSource> sources = new Dictionary<AudioChannel, AudioSource>();

		public void Play(AudioClip clip, AudioChannel channel, float delay) {
			AudioSource source;
			if (!sources.TryGetValue(channel, out source) || source == null) {
				var player = new GameObject("Audio" + channel);
				Object.DontDestroyOnLoad(player);
				source = sources[channel] = player.AddComponent<AudioSource>();
			}
			source.clip = clip;
			source.PlayDelayed(delay);
		}
	}
}
