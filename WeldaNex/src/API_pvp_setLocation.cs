/// <summary>
/// Reply of setting the player's location; it carries no fields.
/// </summary>
public class API_pvp_setLocation : ApiParserBase
{
	public class result
	{
	}
}
