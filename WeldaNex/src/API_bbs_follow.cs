/// <summary>
/// Reply of the board follow call; it carries no fields.
/// </summary>
public class API_bbs_follow : ApiParserBase
{
	public class result
	{
	}
}
