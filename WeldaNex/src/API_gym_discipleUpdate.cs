public class API_gym_discipleUpdate : ApiParserBase
{
	/// <summary>
	/// Sent as "status"; the numbers follow UIPageGym_Top.UPDATE_TYPE.
	/// </summary>
	public enum STATUS
	{
		CANCELLATION = 3,
	}

	public class result : API_common.resultBase
	{
	}
}
