/*
 * Holds the game's settings. The first read of Instance parses settings.json under Resources.Root
 * with Json.NET and caches the result, and later reads return that object. Each property is filled
 * from the JSON key named in its JsonProperty attribute.
 */
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// The game's settings, read once from Resources/settings.json.
	/// </summary>
	public class SAGameSettings
	{
		public enum Environment
		{
			Develop,
			Release,
		}

		private static SAGameSettings _instance;

		public static SAGameSettings Instance
		{
			// If reading or parsing throws, _instance stays null, so the next access tries again.
			get { return _instance ?? (_instance = JsonConvert.DeserializeObject<SAGameSettings>(File.ReadAllText(Path.Combine(Resources.Root, "settings.json")))); }
		}

		[JsonProperty("serverUrl")] public string ServerUrl { get; set; }
		/// <summary>
		/// Json.NET accepts either the enum name or its number here (0 Develop, 1 Release).
		/// </summary>
		[JsonProperty("environment")] public Environment currentEnvironment { get; set; }
		[JsonProperty("bundleVersion")] public string BundleVersion { get; set; }
		[JsonProperty("bundleIdentifier")] public string BundleIdentifier { get; set; }
		[JsonProperty("productName")] public string ProductName { get; set; }
		/// <summary>Sign-in is not in this code: the settings' user ID stands in for it.</summary>
		[JsonProperty("userId")] public string UserId { get; set; }
		[JsonProperty("battleFrameRate")] public int BattleFrameRate { get; set; }
		[JsonProperty("otherFrameRate")] public int OtherFrameRate { get; set; }
		[JsonProperty("officialSiteUrl")] public string OfficialSiteUrl { get; set; }
	}
}
