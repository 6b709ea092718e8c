using WeldaNex;

/// <summary>
/// Addresses outside the game.
/// </summary>
public enum URL_DEF
{
	OFFICIAL_SITE,
}

/// <summary>
/// The address of each URL_DEF; the official site's comes from the settings.
/// </summary>
public class URL_LIST
{
	public static string GetURL(URL_DEF def)
	{
		switch (def)
		{
			case URL_DEF.OFFICIAL_SITE:
				return SAGameSettings.Instance.OfficialSiteUrl;
		}
		return string.Empty;
	}
}
