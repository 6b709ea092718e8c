/// <summary>
/// Reply of starting a game: an error code and the new battle's ID.
/// </summary>
public class API_maker_startGame : ApiParserBase
{
	public class result
	{
		public int errorCode;
		public int battle_id;
	}
}
