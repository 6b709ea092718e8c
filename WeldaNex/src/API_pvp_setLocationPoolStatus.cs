/// <summary>
/// Reply of setting the location-pool status; it carries no fields.
/// </summary>
public class API_pvp_setLocationPoolStatus : ApiParserBase
{
	public class result
	{
	}
}
