/*
 * Hero-list reply: the current deck group code, the owned units, each deck's group and code with
 * its positions, and level-up entries. Each level-up entry names a hero and gives its text, the
 * experience needed and a unit name.
 */
using System.Collections.Generic;

public class API_unit_getHeroList : ApiParserBase
{
	public class result
	{
		public int CURRENT_DECK_GROUP_CODE;
		public List<API_common.charaInfo> aryCharaInfo = new List<API_common.charaInfo>();
		public List<deckInfo> aryDeckInfo = new List<deckInfo>();
		public List<heroLevelUpInfo> heroLevelUpList = new List<heroLevelUpInfo>();
	}

	public class deckInfo
	{
		public int DECK_GROUP_CODE;
		public int DECK_CODE;
		public List<positionInfo> CHARA_INFO_LIST = new List<positionInfo>();
	}

	public class positionInfo
	{
	}

	public class heroLevelUpInfo
	{
		public int HERO_ITEM_CODE;
		public string DETAIL_TEXT;
		public int REQUIRE_EXP;
		public string UNIT_NAME;
	}
}
