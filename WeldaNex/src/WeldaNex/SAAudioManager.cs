/*
 * Plays a clip by resource ID on the manager's AudioSource; each call replaces the clip, loop flag
 * and volume, then restarts playback.
 */
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Plays sounds by resource ID.
	/// </summary>
	public class SAAudioManager : SAManagerBase<SAAudioManager>
	{
		public static void Play(string resID, bool isLoop = false, float volume = 1f)
		{
			AudioSource source = Instance.GetComponent<AudioSource>() ?? Instance.gameObject.AddComponent<AudioSource>();
			source.clip = Resources.Load<AudioClip>(resID);
			source.loop = isLoop;
			source.volume = volume;
			source.Play();
		}
	}
}
