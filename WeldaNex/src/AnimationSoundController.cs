public class AnimationSoundController : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Meant to be called by an animation event. The string argument set on the event is passed
	/// straight through as the sound resource ID.
	/// </summary>
	public void PlaySound(string soundResID)
	{
		WeldaNex.SAAudioManager.Play(soundResID, false, 2f);
	}
}
