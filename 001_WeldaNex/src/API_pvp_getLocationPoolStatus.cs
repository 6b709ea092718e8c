public class API_pvp_getLocationPoolStatus : ApiParserBase
{
	public class result
	{
		/// <summary>
		/// 3: still waiting; any other value: a challenge has come in.
		/// </summary>
		public int status;
		public int battle_id;
		public API_pvp_getLocationPoolUserList.userInfo challengerInfo;
	}
}
