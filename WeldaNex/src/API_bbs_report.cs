/// <summary>
/// Reply of reporting a board post; it carries no fields.
/// </summary>
public class API_bbs_report : ApiParserBase
{
	public class result
	{
	}
}
