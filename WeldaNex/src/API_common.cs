/*
 * Reply types shared by several server calls: unit records (charaInfo), skill effects and their
 * targets, user and gym records, items, and the error info that resultBase gives every reply
 * deriving from it. The class is partial, and its battle half adds to charaInfo, skillEffectInfo
 * and skillTargetInfo the fields that battle code reads. Gym replies reuse gymInfo and userInfo,
 * while deck and battle replies reuse charaInfo.
 */
using System.Collections.Generic;

/// <summary>
/// Types shared by several server replies.
/// </summary>
public partial class API_common
{
	/// <summary>
	/// ジムのおまかせ設定（0 = 手動）
	/// </summary>
	public enum AGENT_POLICY
	{
		OFF = 0,
	}

	/// <summary>
	/// Base of the replies whose callers read ErrorInfo. An errorCode of 0 means no error, so the
	/// info is never null.
	/// </summary>
	public class resultBase
	{
		public errorInfo ErrorInfo = new errorInfo();
	}

	public class errorInfo
	{
		public int errorCode;
		public string errorTitle;
		public string errorMessage;
	}

	public partial class charaInfo
	{
		public int CHARA_ID;
		public int ITEM_CODE;
		public int ITEM_DIV_CODE;
		public int RARE_RANK;
		public int LEVEL;
		public int COST;
		public int MAIN_DECK_CODE;
		public int AFFINITY_COST_1;
		public int FINE_AFFINITY_COST_1;
		public string FILE_PATH;
		public string UNIT_TYPE_NAME_1;
		public string UNIT_TYPE_NAME_2;
		public string UNIT_TYPE_NAME_3;
	}

	public partial class skillEffectInfo
	{
		public int PARAM_1;
		public int PARAM_2;
		public int PARAM_3;
		public int PARAM_4;
		public skillTargetInfo REFERENCE_TARGET_INFO;
	}

	public partial class skillTargetInfo
	{
	}

	public class userInfo
	{
		public int USER_ID;
		public string USER_NAME;
		public string ICON_FILE_PATH;
		public int PVP_RATIO;
		public int PERIOD;
		public int WIN_COUNT;
		public int LOSE_COUNT;
		/// <summary>
		/// Read as an AGENT_POLICY value; of those, only OFF (0) is named.
		/// </summary>
		public int GYM_AGENT_POLICY;
		public int FOLLOW_DIV;
		public int MASCOT_ID;
	}

	public class gymInfo
	{
		public int id;
		public string name;
		public string detail;
		public int policy;
		public int gymNewRequestCount;
		public userInfo masterInfo;
		/// <summary>
		/// Both member lists start empty, so a gym built in code has no null lists.
		/// </summary>
		public List<userInfo> discipleInfo = new List<userInfo>();
		public List<userInfo> waitingDiscipleInfo = new List<userInfo>();
	}

	public class itemInfo
	{
		public int AMOUNT;
		public string FILE_PATH;
		public charaInfo charaInfo;
	}

	public class deliveryInfo
	{
	}

	public class talkInfo
	{
	}

	public class getUnitResult
	{
	}

	public class popUpInfo
	{
	}
}
