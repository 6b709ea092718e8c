/*
 * Small battle services that MGManager creates once per battle and exposes as static properties.
 * They hold mastery tallies, a seeded random source, and the parameters and reply of the watch-end
 * call. They also hold the applause list that joins into those parameters, resource loading, the
 * resume flag and this turn's capture item.
 */
using System;
using System.Collections.Generic;
using UniRx;

/// <summary>
/// マスタリ（戦い方の評価）：区分ごとの点数と回数．今のバトルの種類あての分だけ数える
/// </summary>
public class MGMasteryManager
{
	public Dictionary<MGDef.MASTERY_DIV, int> PointDic { get; } = new Dictionary<MGDef.MASTERY_DIV, int>();
	public Dictionary<MGDef.MASTERY_DIV, int> CountDic { get; } = new Dictionary<MGDef.MASTERY_DIV, int>();

	public void AddMasteryPoint(MGDef.MASTERY_DIV div, Competition_Data.BattleType type, int point)
	{
		// Points for any other battle type are dropped without touching either dictionary.
		if (MGManager.BattleData.BTType != type)
		{
			return;
		}
		int value;
		// A missing key starts at 0, so adding 5 to an empty entry stores 5 and sets its count to
		// 1.
		PointDic[div] = (PointDic.TryGetValue(div, out value) ? value : 0) + point;
		CountDic[div] = (CountDic.TryGetValue(div, out value) ? value : 0) + 1;
	}
}

/// <summary>
/// 両端末で同じ並びになる乱数（バトル情報の random_seed から）
/// </summary>
public class MGNetworkRandom
{
	private System.Random _random;

	public MGNetworkRandom(int seed)
	{
		_random = new System.Random(seed);
	}

	/// <summary>min 以上 max 未満</summary>
	public int GetRangeNumber(int min, int max)
	{
		return _random.Next(min, max);
	}
}

/// <summary>
/// バトル中の通信
/// </summary>
public class MGNetWork
{
	public enum API_SEND
	{
		END_WATCH,
	}

	private Dictionary<string, string> _sendParam = new Dictionary<string, string>();

	public API_battle_endWatch.result EndWatchResult { get; private set; }

	public void SetSendParam(string key, string value)
	{
		_sendParam[key] = value;
	}

	/// <summary>
	/// 送る．返事は EndWatchResult に入る
	/// </summary>
	public void SendDataRequest(API_SEND api)
	{
		// This is cleared first so that anyone polling EndWatchResult sees null until this
		// request's reply arrives.
		EndWatchResult = null;
		_sendParam["battle_id"] = MGManager.BattleData.BTID.ToString();
		// A copy of the parameters is sent, so later SetSendParam calls do not change this
		// request.
		AppWWWManager.Instance.callWebAPIAsObservable<API_battle_endWatch.result>(AppWWWManager.GetAPIPath<API_battle_endWatch.result>(), new Dictionary<string, string>(_sendParam))
			.Subscribe(result => EndWatchResult = result);
	}
}

/// <summary>
/// 観戦：送った拍手
/// </summary>
public class MGWatchManager
{
	public List<int> ApplauseList { get; } = new List<int>();

	/// <summary>
	/// 拍手の一覧を送る内容に入れる
	/// </summary>
	public void SetListApplause()
	{
		// The list is joined with commas, so 3, 1 and 3 become "3,1,3".
		MGManager.NetworkManager.SetSendParam("applause_list", string.Join(",", ApplauseList));
	}
}

public class MGPrefabManager
{
	public T get<T>(string resId)
	{
		return WeldaNex.SAResourceManager.Load<T>(resId);
	}
}

public class MGSaveManager
{
	/// <summary>中断データから復帰中か</summary>
	public bool IsSaveLoading { get; set; }
}

/// <summary>
/// このターンの入力
/// </summary>
public class MGTurnInputData
{
	/// <summary>捕獲に使うアイテム（-1 はなし）</summary>
	public int HuntItemID { get; private set; } = -1;

	public void SetHuntItemID(int itemID)
	{
		HuntItemID = itemID;
	}
}
