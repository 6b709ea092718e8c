/// <summary>
/// Reply of setting the main deck; only an error code comes back.
/// </summary>
public class API_chara_setMainDeck : ApiParserBase
{
	public class result
	{
		public int errorCode;
	}
}
