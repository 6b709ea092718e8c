/// <summary>
/// Reply of a gym search: the found gym plus resultBase's error info.
/// </summary>
public class API_gym_search : ApiParserBase
{
	public class result : API_common.resultBase
	{
		public API_common.gymInfo gymInfo;
	}
}
