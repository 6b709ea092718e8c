/// <summary>
/// Reply of the PvP formation wait; it carries no fields.
/// </summary>
public class API_pvp_formationWait : ApiParserBase
{
	public class result
	{
	}
}
