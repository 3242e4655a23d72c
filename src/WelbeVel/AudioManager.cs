using UnityEngine;

namespace WelbeVel
{
	public class AudioManager : Singleton<AudioManager>
	{
		public enum AudioType
		{
			FX,
		}

		/// <summary>
		/// Plays the clip once on this object's AudioSource.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volume, AudioType type)
		{
			GetComponent<AudioSource>().PlayOneShot(clip, volume);
		}
	}
}
