/// <summary>
/// Reply of a disciple leaving a gym; only resultBase's error info.
/// </summary>
public class API_gym_discipleLeave : ApiParserBase
{
	public class result : API_common.resultBase
	{
	}
}
