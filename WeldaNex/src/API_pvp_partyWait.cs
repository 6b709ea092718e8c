/// <summary>
/// Party-wait reply types; dInfo carries no fields here.
/// </summary>
public class API_pvp_partyWait : ApiParserBase
{
	public class dInfo
	{
	}
}
