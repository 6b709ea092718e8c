/*
 * Stage-info reply: a battle division group and the heroes the stage offers, each with its
 * selection division.
 */
using System.Collections.Generic;

public class API_battle_getStageInfo : ApiParserBase
{
	public class result
	{
		public int BATTLE_DIV_GROUP;
		public List<heroInfo> SELECT_HERO_LIST = new List<heroInfo>();
	}

	/// <summary>
	/// ステージで選べるヒーローとその選択区分
	/// </summary>
	public class heroInfo
	{
		public int ITEM_CODE;
		public int SELECT_DIV;
	}
}
