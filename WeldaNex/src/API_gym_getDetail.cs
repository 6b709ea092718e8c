using System.Collections.Generic;

public class API_gym_getDetail : ApiParserBase
{
	public class result : API_common.resultBase
	{
		/// <summary>
		/// id 0 or less: the user belongs to no gym.
		/// </summary>
		public API_common.gymInfo gymInfo;
		public List<API_common.gymInfo> waitingGymInfo = new List<API_common.gymInfo>();
		public int myAgentPolicy;
	}
}
