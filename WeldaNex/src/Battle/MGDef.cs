/*
 * Holds the battle's shared constants and enums, with effect and status codes pinned to explicit
 * numbers. The nested SKILL class also exposes one shared SkillDetailText that turns effect
 * divisions and status-error codes into display words through two fixed lookup tables.
 */
using System.Collections.Generic;

/// <summary>
/// バトル定義
/// </summary>
public class MGDef
{
	/// <summary>フィールドの配置数（片側）</summary>
	public const int FIELD_MAX = 9;
	/// <summary>チャージポイントの最大（満タンで覚醒）</summary>
	public const int CHARGE_POINT_MAX = 100;

	public enum TEAM
	{
		PLAYER,
		ENEMY,
		ALL,
	}

	/// <summary>
	/// 属性相性：属性 1→2→3→1 の順に強い
	/// </summary>
	public enum ATTRIBUTE_IMPACT
	{
		NORMAL,
		STRONG,
		WEAK,
	}

	public enum UNIT_ENTRY_STATE
	{
		FIELD,
		SUMMON,
	}

	public enum CHARA3D_MOTION
	{
		WAIT,
		ENTRY,
		AWAKE,
	}

	public enum CHARA_VOICE
	{
		AWAKE,
	}

	public enum MASTERY_DIV
	{
		RECOVERY_HP,
		AWAKE,
	}

	public enum MOVE_TYPE
	{
		NORMAL,
		FLY,
		WARP,
	}

	public enum RESULT_TYPE
	{
		NONE,
		PLAYER_LEAVING,
		ENEMY_LEAVING,
		FORCE_DROW,
	}

	public class SKILL
	{
		/// <summary>
		/// 効果区分（effect record の SKILL_EFFECT_DIV）。SkillCodeXXXX の XXXX と同じ値
		/// </summary>
		public enum SKILL_EFFECT_DIV
		{
			/// <summary>
			/// Every value is set explicitly, so casting an int effect code gives the member with
			/// that number; a number with no member, such as 27, gives an unnamed value.
			/// </summary>
			NONE = 0,
			CODE0020_PARAM_UP = 20,
			CODE0021_PARAM_DOWN = 21,
			CODE0022_RECOVERY_HP = 22,
			CODE0023_PARAM_REFERENCE = 23,
			CODE0024_PARAM_ADD = 24,
			CODE0025_PARAM_FIX = 25,
			CODE0026_PINCH_PARAM_UP = 26,
			CODE0030_MOVE_TYPE = 30,
			CODE0031_ATTACK_COUNT = 31,
			CODE0032_TARGET_CHANGE = 32,
			/// <summary>持っている間、属性相性の影響を受けない</summary>
			CODE0033_ATTRIBUTE_GUARD = 33,
			CODE0034_CHARGE_ADD = 34,
			CODE0035_DAMAGE = 35,
			CODE0065_REGIST_BUFF = 65,
			CODE0066_REGIST_DEBUFF = 66,
		}

		/// <summary>
		/// リファレンス値で置き換えるパラメタ
		/// </summary>
		public enum PARAM_CHANGE_DIV
		{
			NONE,
			HP,
			ATK,
			SPD,
			ALL,
		}

		/// <summary>
		/// 効果の終わり方：EXECUTE は付与された効果が一度発動すると外れる
		/// </summary>
		public enum ENDTIMING_MODE
		{
			CONTINUES,
			EXECUTE,
			ALWAYS,
		}

		/// <summary>
		/// 状態異常コード（StatusErrorXXXX の XXXX）。NONE は全部
		/// </summary>
		public enum STATUSERROR_CODE
		{
			NONE = 0,
			POISON = 1,
			BURN = 3,
			NO_ATTACK = 4,
			NO_MOVE = 5,
			SLEEP = 6,
			STONE = 7,
			SLOW = 8,
		}

		public class SkillDetailText
		{
			/// <summary>
			/// Only the two resist divisions have words here, so getSkillDetailStrWard returns an
			/// empty string for every other division.
			/// </summary>
			private static readonly Dictionary<SKILL_EFFECT_DIV, string> _ward = new Dictionary<SKILL_EFFECT_DIV, string>
			{
				{ SKILL_EFFECT_DIV.CODE0065_REGIST_BUFF, "バフ無効" },
				{ SKILL_EFFECT_DIV.CODE0066_REGIST_DEBUFF, "デバフ無効" },
			};

			private static readonly Dictionary<STATUSERROR_CODE, string> _statusWard = new Dictionary<STATUSERROR_CODE, string>
			{
				{ STATUSERROR_CODE.POISON, "毒" },
				{ STATUSERROR_CODE.BURN, "火傷" },
				{ STATUSERROR_CODE.NO_ATTACK, "攻撃不可" },
				{ STATUSERROR_CODE.NO_MOVE, "行動不可" },
				{ STATUSERROR_CODE.SLEEP, "睡眠" },
				{ STATUSERROR_CODE.STONE, "石化" },
				{ STATUSERROR_CODE.SLOW, "鈍足" },
			};

			public string getSkillDetailStrWard(SKILL_EFFECT_DIV div)
			{
				string ret;
				return _ward.TryGetValue(div, out ret) ? ret : string.Empty;
			}

			public string getStatusErrorStrWard(STATUSERROR_CODE code)
			{
				// This uses the indexer, so a code with no entry, NONE included, throws
				// KeyNotFoundException instead of returning empty.
				return _statusWard[code];
			}
		}

		/// <summary>
		/// The instance is created once at type initialisation; both tables are static, so it holds
		/// no state of its own.
		/// </summary>
		public static SkillDetailText DetailText { get; } = new SkillDetailText();
	}
}
