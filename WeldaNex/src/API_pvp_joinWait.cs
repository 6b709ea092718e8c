public class API_pvp_joinWait : ApiParserBase
{
	public class result
	{
		public int errorCd;
		public int uid;
		public int rndSeed;
		/// <summary>
		/// Seconds before the next call.
		/// </summary>
		public int polling;
	}
}
