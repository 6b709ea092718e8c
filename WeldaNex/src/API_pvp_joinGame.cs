/// <summary>
/// Reply of joining a PvP game; only an error code comes back.
/// </summary>
public class API_pvp_joinGame : ApiParserBase
{
	public class result
	{
		public int errorCd;
	}
}
