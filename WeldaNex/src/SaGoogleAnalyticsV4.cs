/*
 * Configures the analytics component in Awake and only then runs the base Awake: app version,
 * identifier and name come from the game settings, and the tracking codes and log level depend on
 * whether the environment is Release.
 */
using WeldaNex;

public class SaGoogleAnalyticsV4 : GoogleAnalyticsV4
{
	public void Awake()
	{
		this.bundleVersion = SAGameSettings.Instance.BundleVersion;
		this.bundleIdentifier = SAGameSettings.Instance.BundleIdentifier;
		this.productName = SAGameSettings.Instance.ProductName;
		// Release logs only errors; every other environment logs verbosely.
		if (SAGameSettings.Instance.currentEnvironment == SAGameSettings.Environment.Release)
		{
			this.androidTrackingCode = "YOUR_GA_TRACKING_ID_RELEASE";
			this.IOSTrackingCode = "YOUR_GA_TRACKING_ID_RELEASE";
			this.otherTrackingCode = "YOUR_GA_TRACKING_ID_RELEASE";
			this.logLevel = GoogleAnalyticsV4.DebugMode.ERROR;
		}
		else
		{
			this.androidTrackingCode = "YOUR_GA_TRACKING_ID_DEVELOPMENT";
			this.IOSTrackingCode = "YOUR_GA_TRACKING_ID_DEVELOPMENT";
			this.otherTrackingCode = "YOUR_GA_TRACKING_ID_DEVELOPMENT";
			this.logLevel = GoogleAnalyticsV4.DebugMode.VERBOSE;
		}
		// With no signed-in user the override is "0".
		if (!string.IsNullOrEmpty(AccountManager.UserID))
		{
			base.SetUserIDOverride(AccountManager.UserID);
		}
		else
		{
			base.SetUserIDOverride("0");
		}
		base.Awake();
	}
}
