/// <summary>
/// Reply of asking to join a gym; only resultBase's error info.
/// </summary>
public class API_gym_request : ApiParserBase
{
	public class result : API_common.resultBase
	{
	}
}
