// Stands in for the SocialConnector plugin (the device's share sheet): writes what it is asked to share to the log.
namespace SocialConnector
{
	public class SocialConnector
	{
		public static void Share(string text, string url, string imagePath)
		{
			UnityEngine.Debug.Log("SocialConnector.Share text=" + text + " url=" + url + " image=" + imagePath);
		}
	}
}
