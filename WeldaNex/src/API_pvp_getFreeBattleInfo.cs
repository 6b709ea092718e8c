/// <summary>
/// Free-battle reply: error code, arena and map, wait time, password pattern and its text, and an
/// invite message. It also carries the player's mascot battle area and the nearby-battle reward's
/// item with its current and maximum counts.
/// </summary>
public class API_pvp_getFreeBattleInfo : ApiParserBase
{
	public class result
	{
		public int errorCd;
		public int arena_code;
		public int map_code;
		public int WAIT_TIME;
		public string PASSWORD_REGEX;
		public string PASSWORD_REGEX_TEXT;
		public string ARENA_FILE_PATH;
		public string inviteMessage;
		public areaInfo myMascotBattleAreaInfo;
		public int nearbyBattleRewardItemCode;
		public int currentNearbyBattleReward;
		public int maxNearbyBattleReward;
	}

	public class areaInfo
	{
		public int BATTLE_AREA_CODE;
		public int BATTLE_MAP_CODE;
		public string BATTLE_AREA_FILE_PATH;
	}
}
