// Stand-in for Unity's AudioSource: keeps its settings; there is no sound device headless, so Play logs the clip it would play.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public void Play() { Debug.Log("Audio: " + (clip != null ? clip.name : "(none)") + (loop ? " (loop)" : "")); }
	}
}
