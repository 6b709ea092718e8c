/*
 * Shape of the battle-info reply. MGBattleInfo's constructor turns its four unit lists into
 * MGChrParam units: the player lists as allies and the enemy lists as enemies. The reply also
 * carries the field's items, the items usable for capture and the continue cost. Every list field
 * starts as an empty list, so a new reply has no null lists.
 */
using System.Collections.Generic;

public class API_battle_getBattleInfo : ApiParserBase
{
	public class result
	{
		public int continue_cost;
		public fieldInfo fieldInfo;
		public List<captureItemInfo> captureItemInfo = new List<captureItemInfo>();
		/// <summary>両端末で共有する乱数の種</summary>
		public int random_seed;
		// フィールドとリザーブのユニット
		public List<API_common.charaInfo> playerInfo = new List<API_common.charaInfo>();
		public List<API_common.charaInfo> enemyInfo = new List<API_common.charaInfo>();
		public List<API_common.charaInfo> playerReserveInfo = new List<API_common.charaInfo>();
		public List<API_common.charaInfo> enemyReserveInfo = new List<API_common.charaInfo>();
	}

	public class fieldInfo
	{
		public List<fieldItemInfo> FIELD_ITEM_LIST = new List<fieldItemInfo>();
	}

	public class fieldItemInfo
	{
		public int ITEM_CODE;
		public string FILE_PATH;
	}

	/// <summary>
	/// 捕獲に使えるアイテム
	/// </summary>
	public class captureItemInfo
	{
		public int ITEM_CODE;
		public int COUNT;
		public int ITEM_EASE_CAUGHT;
	}
}
