/// <summary>
/// Reply of setting the gym agent policy; only resultBase's error info.
/// </summary>
public class API_gym_setAgent : ApiParserBase
{
	public class result : API_common.resultBase
	{
	}
}
