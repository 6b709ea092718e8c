/// <summary>
/// Reply of deleting a gym; only resultBase's error info comes back.
/// </summary>
public class API_gym_delete : ApiParserBase
{
	public class result : API_common.resultBase
	{
	}
}
