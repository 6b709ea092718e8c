/*
 * Defines the data shapes for user-related API responses. Each API_user_* class derives from
 * ApiParserBase and has an empty constructor. Each one nests a result class as its top-level
 * container, plus further classes for the records inside it. The classes hold only public fields
 * and no logic, so filling and reading them happens in code outside these types. Object-typed
 * fields start null until something assigns them. Some records point to shared API_common types,
 * while others declare nested types of the same name that take precedence inside their enclosing
 * class.
 */
using System.Collections.Generic;

/// <summary>
/// Profile response: one user, their battle record with per-hero entries, and lists of reached
/// ranks and decorations.
/// </summary>
public class API_user_getProfile : ApiParserBase
{
	public API_user_getProfile()
	{
	}

	public class result
	{
		/// <summary>
		/// Qualified with API_common because this class declares no userInfo of its own; the nested
		/// userInfo in API_user_getUserInfo is a different, unrelated type.
		/// </summary>
		public API_common.userInfo userInfo;
		/// <summary>
		/// The field and its type share the name battleInfo, which C# allows; the type resolves to
		/// the nested class below.
		/// </summary>
		public battleInfo battleInfo;
		/// <summary>
		/// Starts as an empty list, so a fresh result can be iterated without a null check; every
		/// list field in this file is set up the same way.
		/// </summary>
		public List<reachedRankInfo> reachedRankInfo = new List<reachedRankInfo>();
		public List<decorationInfo> decorationInfo = new List<decorationInfo>();
	}

	public class battleInfo
	{
		public int currentRatio;
		public int bestRatio;
		public int winCount;
		public int continuousWinCount;
		/// <summary>
		/// The total* fields sit beside the non-total ones as separate ints, and nothing here
		/// derives one from the other.
		/// </summary>
		public int totalBestRatio;
		public int totalWinCount;
		public int totalContinuousWinCount;
		public List<heroBattleInfo> heroBattleInfo = new List<heroBattleInfo>();
	}

	public class heroBattleInfo
	{
		/// <summary>
		/// The code is stored alongside a full API_common.charaInfo, so each can be read without
		/// the other.
		/// </summary>
		public int heroItemCode;
		public int totalWinCount;
		public API_common.charaInfo charaInfo;
	}

	public class reachedRankInfo
	{
		public int rank;
		public int reachedCount;
	}

	public class decorationInfo
	{
		public int decorationCode;
		public int decorationDiv;
		public string decorationName;
		public string iconFilePath;
		/// <summary>
		/// getFlg is an int, not a bool, so any test on it compares numbers; the same holds for the
		/// other *Flg, *_FLG and IS_* fields in this file.
		/// </summary>
		public int getFlg;
	}
}

/// <summary>
/// Carries a single REGISTER_KEY string, with no null or empty check made here.
/// </summary>
public class API_user_getRegisterKey : ApiParserBase
{
	public API_user_getRegisterKey()
	{
	}

	public class result
	{
		public string REGISTER_KEY;
	}
}

/// <summary>
/// Rival party response: a STYLE code plus exactly one party, PARTY_1, held as a single object
/// rather than a list.
/// </summary>
public class API_user_getRivalPartyInfo : ApiParserBase
{
	public API_user_getRivalPartyInfo()
	{
	}

	public class result
	{
		public int STYLE;
		public partyInfo PARTY_1;
	}

	public class partyInfo
	{
		public int PARTY_ID;
		/// <summary>
		/// Holds a whole guardianInfo object, not an int; the numeric id is that object's own
		/// GUARDIAN_ID.
		/// </summary>
		public guardianInfo GUARDIAN_ID;
		/// <summary>
		/// Five fixed slots rather than a list, so code that walks the party has to name CHARA_1_ID
		/// through CHARA_5_ID one by one, and any slot is null if never assigned.
		/// </summary>
		public characterInfo CHARA_1_ID;
		public characterInfo CHARA_2_ID;
		public characterInfo CHARA_3_ID;
		public characterInfo CHARA_4_ID;
		public characterInfo CHARA_5_ID;
	}

	public class guardianInfo
	{
		public int GUARDIAN_ID;
		public int GUARDIAN_TYPE;
		public int VALUE;
	}

	public class characterInfo
	{
		public int CHARA_ID;
		public string CHARA_NAME;
		public string CHARA_IMAGE;
		public int MAX_HP;
		public int ATTRIBUTE;
		public int ATK;
		public int DEF;
		public int SPD;
		public int HIT;
		public int AVOID;
		/// <summary>
		/// Each character nests its weapon, its shield and two skills as separate objects; both
		/// skill slots use the skillInfo type.
		/// </summary>
		public weaponInfo WEAPON_INFO;
		public shieldInfo SHILED_INFO;
		public skillInfo RIGHT_SKILL_INFO;
		public skillInfo LEFT_SKILL_INFO;
	}

	public class weaponInfo
	{
		public int WEAPON_ID;
		public int RANGE;
		public int POWER;
	}

	public class shieldInfo
	{
		public int SHIELD_ID;
		public int SHILED_TYPE;
	}

	public class skillInfo
	{
		public int SKILL_ID;
		public string SKILL_NAME;
		public int SKILL_TYPE;
		/// <summary>
		/// RANGE and POWER also appear on weaponInfo as independent ints with no link between the
		/// two.
		/// </summary>
		public int RANGE;
		public int POWER;
		public int ATK_COUNT;
		public int BAD_STATUS;
		public int PERIOD;
		public int STAR_A;
		public int STAR_B;
		public string COMMENT;
	}
}

/// <summary>
/// Ticket list response: owned tickets plus tabs, and each tab carries its own text and its own
/// list of API_common.itemInfo.
/// </summary>
public class API_user_getTicketList : ApiParserBase
{
	public API_user_getTicketList()
	{
	}

	public class result
	{
		/// <summary>
		/// otherText appears both here and on every tabInfo as separate strings.
		/// </summary>
		public string otherText;
		public List<ticketInfo> ticketInfoList = new List<ticketInfo>();
		public List<tabInfo> tabList = new List<tabInfo>();
	}

	public class ticketInfo
	{
		public string itemName;
		public int ownerCount;
		public string filePath;
	}

	public class tabInfo
	{
		public int tabDiv;
		public string tabName;
		public string otherText;
		public List<API_common.itemInfo> itemList = new List<API_common.itemInfo>();
	}
}

/// <summary>
/// Both lists use todayRecommendInfo, which holds only a TEXT string, so the two differ only by
/// which field they fill.
/// </summary>
public class API_user_getTodayRecommend : ApiParserBase
{
	public API_user_getTodayRecommend()
	{
	}

	public class result
	{
		public List<todayRecommendInfo> todayRecommendList = new List<todayRecommendInfo>();
		public List<todayRecommendInfo> todayRecommendUnitList = new List<todayRecommendInfo>();
	}

	public class todayRecommendInfo
	{
		public string TEXT;
	}
}

/// <summary>
/// The unit list holds API_common.charaInfo records, not the nested charaInfo declared in
/// API_user_getUserInfo.
/// </summary>
public class API_user_getUnitInfo : ApiParserBase
{
	public API_user_getUnitInfo()
	{
	}

	public class result
	{
		public List<API_common.charaInfo> unitInfo = new List<API_common.charaInfo>();
	}
}

/// <summary>
/// Inside this class, the nested userInfo and charaInfo shadow the API_common types of the same
/// names.
/// </summary>
public class API_user_getUserInfo : ApiParserBase
{
	public API_user_getUserInfo()
	{
	}

	public class result
	{
		/// <summary>
		/// Unqualified userInfo here resolves to the nested class below, not API_common.userInfo,
		/// so values of the two cannot be assigned to each other.
		/// </summary>
		public userInfo userInfo;
		public guildInfo guildInfo;
		public int newMessageCount;
		public int REWARD_GET_BORDER_RANK;
		public int AP_RECOVER_GEM_COUNT;
		public int apRecoveryTime;
		/// <summary>
		/// Four formations, each a separate list; code that picks a formation by number must map it
		/// to formation01 through formation04 itself.
		/// </summary>
		public List<charaInfo> formation01 = new List<charaInfo>();
		public List<charaInfo> formation02 = new List<charaInfo>();
		public List<charaInfo> formation03 = new List<charaInfo>();
		public List<charaInfo> formation04 = new List<charaInfo>();
	}

	public class userInfo
	{
		public int USER_ID;
		public string USER_NAME;
		public string ICON_FILE_PATH;
		public int VM;
		public int GEM;
		public int HELP_POINT;
		public int LEVEL;
		public int EXP;
		/// <summary>
		/// The experience values are stored as received; no level progress is computed in this
		/// class.
		/// </summary>
		public int INTERVAL_GET_EXP;
		public int NEXT_LEVEL_EXP;
		public int TOTAL_BATTLE_PARAM;
		/// <summary>
		/// AP and MAX_AP are independent ints, and nothing here keeps AP within MAX_AP.
		/// </summary>
		public int AP;
		public int MAX_AP;
		public int AP_MAX_RECOVERY_TIME;
		public int MY_QUEST_ID;
		public int MY_QUEST_STATUS;
		public int TARGET_USER_QUEST_ID;
		public int TARGET_USER_QUEST_STATUS;
		public string COMMENT_MESSAGE;
		public int FRIEND_REQ_CNT;
		public int PRESENT_CNT;
		public int MISSION_ENABLE_GET_REWARD_CNT;
		public int WEEKLY_RANK;
		public int IS_FRIEND;
	}

	public class guildInfo
	{
		/// <summary>
		/// Membership and role are int flags, and no check ties GUILD_ID or GUILD_NAME to
		/// IS_JOIN_GUILD.
		/// </summary>
		public int IS_JOIN_GUILD;
		public int GUILD_ID;
		public string GUILD_NAME;
		public int GUILD_REQUEST_CNT;
		public int IS_GUILD_MASTER;
		public int IS_SUB_GUILD_MASTER;
	}

	/// <summary>
	/// A small character entry used by the formations, distinct from API_common.charaInfo.
	/// </summary>
	public class charaInfo
	{
		public int CHARA_ID;
		public int ITEM_GROUP_CODE;
		public int ITEM_CODE;
		public int IS_AROUSAL;
		public string FILE_PATH;
	}
}

/// <summary>
/// Login response: the login bonus, a present count, and banner and cm lists.
/// </summary>
public class API_user_login : ApiParserBase
{
	public API_user_login()
	{
	}

	public class result
	{
		public loginBonus loginBonus;
		public int CUR_PRESENT_COUNT;
		public List<bannerInfo> bannerList = new List<bannerInfo>();
		public List<cmInfo> cmList = new List<cmInfo>();
	}

	public class loginBonus
	{
		public string termText;
		public string upperText;
		public int getRewardPos;
		public List<bonusItem> bonusItem = new List<bonusItem>();
	}

	public class bonusItem
	{
		public int ITEM_CODE;
		public string FILE_PATH;
		public string ITEM_NAME;
		public int RARE_RANK;
		public int RANK;
		public int AMOUNT;
	}

	/// <summary>
	/// bannerInfo and cmInfo both carry TITLE, FILE_PATH, TRANSITION_URL, LINK_DIV and LINK_DETAIL,
	/// but they are separate classes with no common base.
	/// </summary>
	public class bannerInfo
	{
		public string TRANSITION_URL;
		public string TITLE;
		public string FILE_PATH;
		public int BANNER_DIV;
		public int LINK_DIV;
		public int LINK_DETAIL;
	}

	public class cmInfo
	{
		public int CM_CODE;
		public string TITLE;
		public string FILE_PATH;
		public string LOWER_TEXT;
		public string TRANSITION_URL;
		public int LINK_DIV;
		public int LINK_DETAIL;
	}
}

/// <summary>
/// The main page response is the largest shape here: counters and flags, a menuInfo with one cell
/// per menu entry, two seasons, and many lists, several typed from API_common.
/// </summary>
public class API_user_mainPage : ApiParserBase
{
	public API_user_mainPage()
	{
	}

	public class result
	{
		public string nextPresentText;
		public int maxExtensionCreateCnt;
		public int missionClearCnt;
		public int isNewInformation;
		public int infoCount;
		/// <summary>
		/// PREMIUM_DATE is kept as a string; no date field in this file is parsed here.
		/// </summary>
		public string PREMIUM_DATE;
		/// <summary>
		/// The field MenuInfo and its type menuInfo differ only in case, which C# treats as
		/// distinct names.
		/// </summary>
		public menuInfo MenuInfo;
		public int InstantCreateCostTime;
		public API_common.deliveryInfo deliveryInfo;
		public int tmpAddUnitExpFlg;
		/// <summary>
		/// currentSeasonInfo and lastSeasonInfo share the seasonInfo type, and each has its own
		/// reward list.
		/// </summary>
		public seasonInfo currentSeasonInfo;
		public seasonInfo lastSeasonInfo;
		public int lockCount;
		public int lockLimitCount;
		public int notebookOpenFlg;
		public int toMeBBSCommentCount;
		public int newRivalCount;
		public API_common.gymInfo gymInfo;
		public int gymNewRequestCount;
		public int gymBBSCommentCount;
		public int userProfileDisable;
		public List<createInfo> createList = new List<createInfo>();
		/// <summary>
		/// presentList and nextPresentList both hold presentInfo but are separate list instances,
		/// so filling one leaves the other untouched.
		/// </summary>
		public List<presentInfo> presentList = new List<presentInfo>();
		public List<presentInfo> nextPresentList = new List<presentInfo>();
		public List<mapInfo> questMapList = new List<mapInfo>();
		public List<arenaInfo> arenaList = new List<arenaInfo>();
		public List<miniCharaInfo> miniCharaInfoList = new List<miniCharaInfo>();
		public List<API_common.talkInfo> talkList = new List<API_common.talkInfo>();
		public List<activityInfo> activityList = new List<activityInfo>();
		public List<API_common.getUnitResult> tmpStockCharaList = new List<API_common.getUnitResult>();
		public List<API_common.popUpInfo> popUpInfoList = new List<API_common.popUpInfo>();
		public List<loginCampInfo> loginCampList = new List<loginCampInfo>();
	}

	/// <summary>
	/// Seven menu cells, each its own class. All seven repeat BACKGROUND_FILE_PATH,
	/// CELL_EFFECT_FILE_PATH and DISABLED_FLG field by field with no shared base, so generic
	/// handling must touch each type.
	/// </summary>
	public class menuInfo
	{
		public cellInfo_PvP PvPCellInfo;
		public cellInfo_Expedition ExpeditionCellInfo;
		public cellInfo_Intrasquad IntrasquadCellInfo;
		public cellInfo_Shop ShopCellInfo;
		public cellInfo_Watching WatchingCellInfo;
		public cellInfo_Heros HerosCellInfo;
		public cellInfo_Maker MakerCellInfo;
	}

	public class cellInfo_PvP
	{
		public string BACKGROUND_FILE_PATH;
		public string CENTER_FILE_PATH;
		public int USER_RATING;
		/// <summary>
		/// RATING_RANK is a string, while USER_RATING beside it is an int.
		/// </summary>
		public string RATING_RANK;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
		public int DAILY_MISSION_NOT_ACHIEVED_FLG;
	}

	public class cellInfo_Expedition
	{
		public string BACKGROUND_FILE_PATH;
		public string CENTER_FILE_PATH;
		public int IS_LIMITED;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
		/// <summary>
		/// Expedition AP is held here on its own, apart from the AP fields in
		/// API_user_getUserInfo.userInfo.
		/// </summary>
		public int EXPEDITION_AP_REMAINING_TIME;
		public int CURRENT_EXPEDITION_AP;
		public int MAX_EXPEDITION_AP;
	}

	public class cellInfo_Intrasquad
	{
		public string BACKGROUND_FILE_PATH;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
		public int nearbyBattleRewardItemCode;
		public int currentNearbyBattleReward;
		public int maxNearbyBattleReward;
	}

	public class cellInfo_Watching
	{
		public string BACKGROUND_FILE_PATH;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
	}

	public class cellInfo_Shop
	{
		public string BACKGROUND_FILE_PATH;
		/// <summary>
		/// The shop cell embeds a full API_common.charaInfo for its pickup character.
		/// </summary>
		public API_common.charaInfo PICKUP_CHARACTER_INFO;
		public string OTHER_INFO_FILE_PATH;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
		public int FREE_GACHA_AVAILABLE_FLG;
	}

	public class cellInfo_Heros
	{
		public string BACKGROUND_FILE_PATH;
		public string CENTER_FILE_PATH;
		public int IS_LIMITED;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
	}

	/// <summary>
	/// cellInfo_Maker has the same field list as cellInfo_Heros but remains a separate type.
	/// </summary>
	public class cellInfo_Maker
	{
		public string BACKGROUND_FILE_PATH;
		public string CENTER_FILE_PATH;
		public int IS_LIMITED;
		public string SUB_TEXT;
		public string CELL_EFFECT_FILE_PATH;
		public int DISABLED_FLG;
	}

	public class createInfo
	{
		public int SLOT_ID;
		public int ITEM_CODE;
		public int STATUS;
		/// <summary>
		/// END_DATE is a string, so any countdown has to parse it outside this class.
		/// </summary>
		public string END_DATE;
		public string ITEM_NAME;
		public string FILE_PATH;
		public int INSTANT_GEM_COST;
	}

	public class presentInfo
	{
		public string PRESENT_TITLE;
		public string PRESENT_DETAIL;
		public int PRESENT_DIV_CODE;
		public int PRESENT_TYPE;
		public int PRESENT_GROUP_CODE;
		public string PRESENT_GRADE_TEXT;
		public int PRESENT_REMAIN_COUNT;
		/// <summary>
		/// Each present groups its item entries under a single title and detail.
		/// </summary>
		public List<presentItemInfo> PRESENT_ITEM_LIST = new List<presentItemInfo>();
	}

	public class presentItemInfo
	{
		public int REG_ID;
		public int ITEM_CODE;
		public int ITEM_DIV_CODE;
		public string ITEM_NAME;
		public string FILE_PATH;
		public int RARE_RANK;
		public int COUNT;
		public string SEND_DATE;
		public string DEADLINE_DATE;
		public int PRESENT_DISP_TYPE;
	}

	public class mapInfo
	{
		public int QUEST_MAP_CODE;
		public string QUEST_MAP_NAME;
		public string QUEST_MAP_FILE_PATH;
	}

	public class arenaInfo
	{
		public int ARENA_CODE;
		public string ARENA_NAME;
		public string ARENA_FILE_PATH;
	}

	public class miniCharaInfo
	{
		public int CHARA_ID;
		public int ITEM_CODE;
		public string MASCOT_MOTION_FILE_PATH;
		public string MASCOT_FILE_PATH;
		public string CHARA_NAME;
		public int USE_FLG;
		public int WIN_COUNT;
		public int LOSE_COUNT;
		public int DRAW_COUNT;
		public int CURRENT_VM;
		public int TOTAL_VM;
		public int RATING_VALUE;
		public int BEST_RATING_VALUE;
	}

	/// <summary>
	/// Some field types here differ from same-named fields elsewhere: END_DATE and
	/// REQUIRE_FILE_PATH are ints, and LIMIT_TIME is a string.
	/// </summary>
	public class stageInfo
	{
		public int QUEST_STAGE_CODE;
		public string STAGE_NAME;
		public int DIFFICULTY;
		public string LIMIT_TIME;
		public int END_DATE;
		public string CAPTURE_NAME;
		public string CAPTURE_DETAIL;
		public string CAPTURE_FILE_PATH;
		public int CAPTURE_FLG;
		public string REQUIRE_ITEM_NAME;
		public int REQUIRE_ITEM_COUNT;
		public int REQUIRE_FILE_PATH;
		public int REQUIRE_ITEM_OWNER_COUNT;
		public int CLEAR_FLG;
		public int BATTLE_COUNT;
		public int BEST_CLEAR_RANK;
		public int OPEN_FLG;
		public string OP_SCENARIO_ID;
		/// <summary>
		/// Each stage lists its achievements, each with a reward item and an int IS_CLEAR.
		/// </summary>
		public List<achievementInfo> ACHIEVEMENT_INFO = new List<achievementInfo>();
	}

	public class achievementInfo
	{
		public int ACHIEVEMENT_ID;
		public string TITLE;
		public string DETAIL;
		public int ACHIEVEMENT_DIV;
		public int ACHIEVEMENT_VALUE;
		public int ITEM_CODE;
		public string ITEM_NAME;
		public int AMOUNT;
		public string FILE_PATH;
		public int IS_CLEAR;
	}

	public class activityInfo
	{
		public string ACTIVITY_TEXT;
	}

	public class seasonInfo
	{
		public int SEASON_YEAR;
		public string END_DATE;
		public string RANK_NAME;
		public string RANK_FILE_PATH;
		public string REWARD_URL;
		/// <summary>
		/// The season end date and the reward end date are both strings.
		/// </summary>
		public string REWARD_END_DATE;
		public int USER_RATING;
		public string SEASON_MESSAGE;
		public string CHARA_FILE_PATH;
		public List<rewardInfo> seasonRewardInfo = new List<rewardInfo>();
	}

	public class rewardInfo
	{
		public int ITEM_CODE;
		public string ITEM_NAME;
		public int AMOUNT;
		public string FILE_PATH;
	}

	/// <summary>
	/// A login campaign with one entry per login count, each pairing int flags with an
	/// API_common.itemInfo.
	/// </summary>
	public class loginCampInfo
	{
		public string CAMP_NAME;
		public string CHARA_IMG;
		public string TEXT_MESSAGE_1;
		public string START_DATE;
		public string END_DATE;
		public List<loginCampItemInfo> itemList = new List<loginCampItemInfo>();
	}

	public class loginCampItemInfo
	{
		public int LOGIN_CNT;
		public int GET_FLG;
		public int CURRENT_FLG;
		public API_common.itemInfo itemInfo;
	}
}

/// <summary>
/// Registration returns a USER_ID and a PASSWORD; the password is held as a plain string field.
/// </summary>
public class API_user_registerUser : ApiParserBase
{
	public API_user_registerUser()
	{
	}

	public class result
	{
		public int USER_ID;
		public string PASSWORD;
	}
}

/// <summary>
/// Echoes MANUAL_CODE next to an int isSuccess.
/// </summary>
public class API_user_setManualInfo : ApiParserBase
{
	public API_user_setManualInfo()
	{
	}

	public class result
	{
		public int MANUAL_CODE;
		public int isSuccess;
	}
}

public class API_user_startSeason : ApiParserBase
{
	public API_user_startSeason()
	{
	}

	public class result
	{
		/// <summary>
		/// A single int result; success fields in this file vary in name, as isSuccess and
		/// successFlg.
		/// </summary>
		public int successFlg;
	}
}
