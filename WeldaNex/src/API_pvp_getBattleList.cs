using System.Collections.Generic;

public class API_pvp_getBattleList : ApiParserBase
{
	public class result
	{
		public List<battleInfo> battleList = new List<battleInfo>();
	}

	public class battleInfo
	{
		/// <summary>
		/// 0 or less: the viewing period has ended.
		/// </summary>
		public int ENABLE_VIEW;
	}
}
