using System.Collections.Generic;

/// <summary>
/// バトルで読むユニットと効果の項目
/// </summary>
public partial class API_common
{
	public partial class charaInfo
	{
		public string ITEM_NAME;
		public int HP;
		public int ATTACK;
		/// <summary>10 分の 1 単位（15 は 1.5）</summary>
		public int SPEED;
		/// <summary>属性 1～3（0 はなし）</summary>
		public int ATTRIBUTE;
		public int SKILL_COST_1;
		public string EFFECT_FILE_PATH;
		/// <summary>バトルのマス番号 0～8</summary>
		public int FIELD_NUMBER;
		public List<skillEffectInfo> skillEffectList = new List<skillEffectInfo>();
		/// <summary>覚醒後のユニット（なければ null）</summary>
		public charaInfo AWAKE_INFO;
	}

	public partial class skillEffectInfo
	{
		public int SKILL_EFFECT_ID;
		/// <summary>効果区分 MGDef.SKILL.SKILL_EFFECT_DIV</summary>
		public int SKILL_EFFECT_DIV;
		public skillTargetInfo TARGET_INFO;
		/// <summary>発動できる回数</summary>
		public int START_COUNT;
		public int ETERNITY_FLG;
	}

	public partial class skillTargetInfo
	{
		/// <summary>MGBattleInfo.TARGET_SELF / ALLY / ENEMY（ほかは全部）</summary>
		public int TARGET_DIV;
		/// <summary>この属性だけ（0 は全部）</summary>
		public int ATTRIBUTE;
	}
}
