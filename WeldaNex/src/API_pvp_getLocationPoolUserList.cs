/*
 * Reply listing nearby users, with a polling value. Each user carries an ID, name, PvP ratio and a
 * first-nearby-battle flag. The same userInfo type also holds the challenger in the location-pool
 * status reply.
 */
using System.Collections.Generic;

public class API_pvp_getLocationPoolUserList : ApiParserBase
{
	public class result
	{
		public int polling;
		public List<userInfo> user_list = new List<userInfo>();
	}

	/// <summary>
	/// A nearby user; read by FreeBattleUserInfoMapper.ToFreeBattleUserInfo.
	/// </summary>
	public partial class userInfo
	{
		public int user_id;
		public string user_name;
		public int pvp_ratio;
		public int first_nearby_battle_flg;
	}
}
