// Stands in for the Adjust ad-tracking SDK (with the game's event tokens and saTrackEvent): writes each tracked event to the log.
namespace com.adjust.sdk
{
	public class Adjust
	{
		public const string ADJUST_EVENT_CONTINUE = "continue";
		public const string ADJUST_EVENT_PVP_FREE = "pvp_free";

		public static void saTrackEvent(string eventToken)
		{
			UnityEngine.Debug.Log("Adjust.trackEvent " + eventToken);
		}
	}
}
