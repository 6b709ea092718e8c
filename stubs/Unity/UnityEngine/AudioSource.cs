// Stand-in for Unity's AudioSource: keeps its settings; there is no sound device headless, so Play is silent.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public void Play() { }
	}
}
