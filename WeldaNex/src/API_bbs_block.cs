/// <summary>
/// Reply of the board block call; it carries no fields.
/// </summary>
public class API_bbs_block : ApiParserBase
{
	public class result
	{
	}
}
