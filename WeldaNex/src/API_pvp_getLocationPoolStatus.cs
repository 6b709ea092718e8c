public class API_pvp_getLocationPoolStatus : ApiParserBase
{
	public class result
	{
		/// <summary>
		/// 3: a challenge has come in; any other value: still waiting.
		/// </summary>
		public int status;
		public int battle_id;
		public API_pvp_getLocationPoolUserList.userInfo challengerInfo;
	}
}
