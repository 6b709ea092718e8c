/// <summary>
/// Reply of deleting a board post; it carries no fields.
/// </summary>
public class API_bbs_deleteMessage : ApiParserBase
{
	public class result
	{
	}
}
