/// <summary>
/// Reply of ending a PvP game; it carries no fields.
/// </summary>
public class API_pvp_endGame : ApiParserBase
{
	public class result
	{
	}
}
