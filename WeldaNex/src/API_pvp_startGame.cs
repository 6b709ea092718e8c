/// <summary>
/// Reply of starting a PvP game: the battle ID in bID.
/// </summary>
public class API_pvp_startGame : ApiParserBase
{
	public class result
	{
		public int bID;
	}
}
