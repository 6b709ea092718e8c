/*
 * Holds the settings of one pending battle (type, ID, PvP enemy list, character placement, stage,
 * area and server battle info) so one screen can fill it and another read it. A caller sets values
 * through the Set methods or property setters, then Save puts this same object into SAStackManager
 * under a key. GetData with the same key fetches it, so both sides must use the same key, which
 * defaults to KEY_NAME.
 */
using System.Collections.Generic;
using WeldaNex;

public class Competition_Data
{
	/// <summary>
	/// Values are explicit from StageMaker on: StageMaker is 4, so Tutorial is 5, Novice 6 and so
	/// on up to Capture at 10, and no member has the value 3.
	/// </summary>
	public enum BattleType
	{
		None,
		Quest,
		PvP,
		StageMaker = 4,
		Tutorial,
		Novice,
		StrategistMastery,
		Watching,
		Capture,
	}

	private const string KEY_NAME = "BATTLEINFO";

	private BattleType _type;

	/// <summary>
	/// Stays -1 until SetBattleID is called.
	/// </summary>
	private int _id = -1;

	private List<API_pvp_partyWait.dInfo> _pvpEnemyList;

	private Dictionary<int, int> _chrDic = new Dictionary<int, int>();

	/// <summary>
	/// Stays -1 until SetCharacter receives a positive party ID.
	/// </summary>
	private int _playerPartyID = -1;

	private bool _isRecruitment;

	private int _nowQuestCount;

	public bool IsFirstStage { get; set; }

	/// <summary>
	/// 戦闘タイプ
	/// </summary>
	public BattleType BTType
	{
		get { return _type; }
	}

	/// <summary>
	/// 戦闘ID
	/// </summary>
	public int BTID
	{
		get { return _id; }
	}

	/// <summary>
	/// PvP時に必要なエネミーデータリスト
	/// </summary>
	public List<API_pvp_partyWait.dInfo> PvPEnemyList
	{
		get { return _pvpEnemyList; }
	}

	/// <summary>
	/// プレイヤーのパーティID
	/// </summary>
	public int PlayerPartyID
	{
		get { return _playerPartyID; }
	}

	/// <summary>
	/// バトル参戦キャラ配置辞書 - key:配置番号  val:chr_code
	/// </summary>
	public Dictionary<int, int> ChrDic
	{
		get { return _chrDic; }
	}

	/// <summary>
	/// ステージ選択時の必要パラメータ
	/// </summary>
	public SelectStageInfo StageInfo { get; set; }

	/// <summary>
	/// クエストエリア選択時に必要なエリア情報（argで引き回す為）
	/// </summary>
	public API_quest_getAreaList.areaInfo AreaInfo { get; set; }

	public API_battle_getBattleInfo.result BattleInfo { get; set; }

	public API_pvp_formationWait.result EnemyFormationInfo { get; set; }

	/// <summary>
	/// 推奨レベルか
	/// </summary>
	public bool IsRecruitment { get { return _isRecruitment; } }

	/// <summary>
	/// 現在のクエストステージカウント
	/// </summary>
	public int QuestCount { get { return _nowQuestCount; } }

	public int MapCode { get; set; }
	public int AreaID { get; set; }
	public bool IsOwner { get; set; }
	public bool IsQuestRetry { get; set; }
	public bool IsArenaBattle { get; set; }


	/// <summary>
	/// 戦闘タイプセット
	/// </summary>
	public void SetBattleType(BattleType type)
	{
		_type = type;
	}

	/// <summary>
	/// 戦闘ID セット
	/// </summary>
	public void SetBattleID(int id)
	{
		_id = id;
	}

	/// <summary>
	/// 敵データリストをセットする - PvPで使用
	/// </summary>
	public void SetEnemyList(List<API_pvp_partyWait.dInfo> enemyList)
	{
		_pvpEnemyList = enemyList;
	}

	/// <summary>
	/// キャラクター配置をセット
	/// </summary>
	public void SetCharacter(Dictionary<int, int> dic, int partyID = -1)
	{
		// The caller's dictionary is stored by reference and replaces the default empty one, so
		// later changes the caller makes to it show through ChrDic.
		_chrDic = dic;

		// Only a positive ID is kept, so the default -1 (or 0) leaves the party ID from an earlier
		// call in place.
		if (0 < partyID)
		{
			_playerPartyID = partyID;
		}
	}

	/// <summary>
	/// クエストステージカウント セット
	/// </summary>
	public void SetQuestCount(int count)
	{
		_nowQuestCount = count;
	}

	/// <summary>
	/// 推奨レベルかセット
	/// </summary>
	public void SetRecruitment(bool flg)
	{
		_isRecruitment = flg;
	}

	/// <summary>
	/// スタックに保存
	/// </summary>
	public void Save(string key = KEY_NAME)
	{
		SAStackManager.set(key, this);
	}

	public static Competition_Data GetData(string key = KEY_NAME)
	{
		return SAStackManager.get<Competition_Data>(key);
	}

}
