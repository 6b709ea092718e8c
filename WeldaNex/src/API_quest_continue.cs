/// <summary>
/// Reply of continuing a quest: a success flag.
/// </summary>
public class API_quest_continue : ApiParserBase
{
	public class result
	{
		public int successFlg;
	}
}
