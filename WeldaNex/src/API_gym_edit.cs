/// <summary>
/// Reply of editing a gym; only resultBase's error info comes back.
/// </summary>
public class API_gym_edit : ApiParserBase
{
	public class result : API_common.resultBase
	{
	}
}
