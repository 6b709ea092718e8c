// Stands in for the community SDK's bridge: writes the request to open the official community to the log.
public class CommunityBridge
{
	public static void officialCommunityHandler()
	{
		UnityEngine.Debug.Log("CommunityBridge: open the official community");
	}
}
