/// <summary>
/// A nearby user in the free-battle pool. FirstNearbyBattleFlg: the first nearby battle with this
/// user today (it earns the reward).
/// </summary>
public class FreeBattleUserInfo
{
	public int UserID { get; set; }
	public string UserName { get; set; }
	public int Rate { get; set; }
	public bool FirstNearbyBattleFlg { get; set; }
}

public static class FreeBattleUserInfoMapper
{
	public static FreeBattleUserInfo ToFreeBattleUserInfo(API_pvp_getLocationPoolUserList.userInfo info)
	{
		return new FreeBattleUserInfo
		{
			UserID = info.user_id,
			UserName = info.user_name,
			Rate = info.pvp_ratio,
			FirstNearbyBattleFlg = info.first_nearby_battle_flg > 0,
		};
	}
}
