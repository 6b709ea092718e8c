/// <summary>
/// Reply of creating a gym: the new gym's record plus resultBase's error info.
/// </summary>
public class API_gym_create : ApiParserBase
{
	public class result : API_common.resultBase
	{
		public API_common.gymInfo gymInfo;
	}
}
