/// <summary>
/// Reply of the board favorite call; it carries no fields.
/// </summary>
public class API_bbs_setFavorite : ApiParserBase
{
	public class result
	{
	}
}
