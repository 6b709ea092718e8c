/*
 * Defines the weapon list response and the setItem result. API_weapon_getList.result nests three
 * levels: equipment entries, each with a SKILL_INFO list, and each skill with a SKILL_EFFECT_INFO
 * list. Every list starts empty. The classes hold fields only, so they are filled elsewhere.
 */
using System.Collections.Generic;

public class API_weapon_getList : ApiParserBase
{
	public API_weapon_getList()
	{
	}

	public class result
	{
		/// <summary>
		/// total is a separate int, not derived from aryEquipInfo.Count, so the two can differ if
		/// only one is set.
		/// </summary>
		public int total;
		public List<aryEquipInfo> aryEquipInfo = new List<aryEquipInfo>();
	}

	public class aryEquipInfo
	{
		public int EQUIPMENT_ID;
		public int GUARDIAN_TYPE;
		public int ITEM_CODE;
		public string ITEM_NAME;
		public int ITEM_DIV_CODE;
		public string FILE_PATH;
		public string ITEM_DETAIL;
		public int RARE_RANK;
		public int USE_FLG;
		public int MAX_LEVEL;
		public int LEVEL;
		public int WEAPON_DIV;
		public int ATTRIBUTE_CODE;
		public int ATTACK_PLUS;
		public int DEFENSE_PLUS;
		public int SPEED_PLUS;
		public int ITEM_COST;
		public int GROWTH_HP;
		public int GROWTH_ATTACK;
		public int GROWTH_DEFENSE;
		public int GROWTH_SPEED;
		public int SKILL_GROUP_CODE;
		/// <summary>
		/// The list field shares its name with its element type; this compiles because a type-name
		/// lookup considers only types, so SKILL_INFO here means the nested class.
		/// </summary>
		public List<SKILL_INFO> SKILL_INFO = new List<SKILL_INFO>();
	}

	public class SKILL_INFO
	{
		/// <summary>
		/// SKILL_GROUP_CODE also appears on aryEquipInfo, and no link between the two is enforced
		/// here.
		/// </summary>
		public int SKILL_GROUP_CODE;
		public string SKILL_NAME;
		public string FILE_PATH;
		public string SKILL_EFFECT_DETAIL;
		public int SKILL_DIV;
		public int SKILL_TYPE_DIV;
		public int SKILL_RANK;
		public int SKILL_COST_1;
		public int SKILL_COST_2;
		public string SPECIAL_MOTION_FILE_PATH;
		public int WAKE_EFFECT_CODE;
		public int DMG_RATIO;
		public int ATTACK_COUNT;
		public int TARGET_RANGE;
		public int LOWEST_HIT_KIND;
		public List<SKILL_EFFECT_INFO> SKILL_EFFECT_INFO = new List<SKILL_EFFECT_INFO>();
	}

	public class SKILL_EFFECT_INFO
	{
		public int SKILL_EFFECT_CODE;
		public int SKILL_EFFECT_DIV;
		public int TARGET_DIV;
		public int TARGET_RANGE;
		public int DMG_RATIO;
		/// <summary>
		/// The _PLUS and _PCT variants are separate ints, and nothing in this class combines them.
		/// </summary>
		public int DEBUFF_PCT;
		public int ADD_TRIGGER;
		public int HP_PLUS;
		public int ATTACK_PLUS;
		public int DEFENSE_PLUS;
		public int SPEED_PLUS;
		public int HIT_PLUS;
		public int AVOID_PLUS;
		public int HP_PCT;
		public int ATTACK_PCT;
		public int DEFENSE_PCT;
		public int SPEED_PCT;
		public int EFFECT_TURN;
		public int OPT_1;
	}
}

public class API_weapon_setItem : ApiParserBase
{
	public API_weapon_setItem()
	{
	}

	public class result
	{
		/// <summary>
		/// isSuccess is an int rather than a bool.
		/// </summary>
		public int isSuccess;
	}
}
