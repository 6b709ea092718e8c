/*
 * Drives one battle as a Unity component. Awake reads the battle data, builds the shared services
 * as static properties and stores itself as the instance the static helpers use. Start creates
 * each field unit's character, refreshes the field tables and runs every unit entity's
 * start-of-battle action in turn. It then sets InitEnd and loops forever: it takes queued requests
 * one at a time, creates each action and waits for it to complete before destroying it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNex;

/// <summary>
/// バトル本体．置かれると Competition_Data（"BATTLEINFO"）のバトル情報からユニットを作り、
/// 戦闘開始時アクション（各ユニットの効果の AffectAction）を一度ずつ動かした後、
/// 予約されたアクション（MGActionBase）を一つずつ順に動かす
/// </summary>
public class MGManager : SACustomBehaviour
{
	private static MGManager _instance;

	public static Competition_Data BattleData { get; private set; }
	public static MGBattleInfo BattleInfo { get; private set; }
	public static MGStageInfo StageInfo { get; private set; }
	public static MGBattleLogManager LogManager { get; private set; }
	public static MGMasteryManager MasteryManager { get; private set; }
	public static MGNetworkRandom NetworkRandom { get; private set; }
	public static MGNetWork NetworkManager { get; private set; }
	public static MGWatchManager WatchManager { get; private set; }
	public static MGPrefabManager PrefabManager { get; private set; }
	public static MGSaveManager SaveManager { get; private set; }
	public static MGTurnInputData TurnInputData { get; private set; }
	/// <summary>バトルのメイン画面（開いたときに入る）</summary>
	public static UIPageMainGame Page { get; set; }
	public static Transform CharacterRoot { get; private set; }
	/// <summary>戦闘開始時アクションが終わったか</summary>
	public static bool InitEnd { get; private set; }

	private Queue<MGActionBase.RequestBase> _requestQueue = new Queue<MGActionBase.RequestBase>();
	private int _uniqID;
	private MGActionBase _action;

	void Awake()
	{
		// This is set first because AddAction, IsActionIdle and Run all go through _instance, so
		// they work only after this Awake has run.
		_instance = this;
		InitEnd = false;
		BattleData = Competition_Data.GetData();
		BattleInfo = new MGBattleInfo(BattleData.BattleInfo);
		StageInfo = new MGStageInfo();
		LogManager = new MGBattleLogManager();
		MasteryManager = new MGMasteryManager();
		NetworkRandom = new MGNetworkRandom(BattleData.BattleInfo.random_seed);
		NetworkManager = new MGNetWork();
		WatchManager = new MGWatchManager();
		PrefabManager = new MGPrefabManager();
		SaveManager = new MGSaveManager();
		TurnInputData = new MGTurnInputData();
		CharacterRoot = new GameObject("CharacterRoot").transform;
		CharacterRoot.parent = transform;
	}

	IEnumerator Start()
	{
		List<MGChrParam> units = BattleInfo.FieldUnits;
		foreach (var prm in units)
		{
			MGChrParam.CreateCharacterWork(prm, Vector3.zero, CharacterRoot);
		}
		// The field dictionary must be filled before the ride flags, which are read from it.
		StageInfo.UpdateFieldDic();
		StageInfo.UpdateFieldRideFlg();

		// 戦闘開始時アクション（付与された複製は動かない）
		foreach (var prm in units)
		{
			// Each unit gets one ID, shared by all its entities. Numbering continues into queued
			// actions, so with three units the first request gets 4.
			int uniqID = ++_uniqID;
			// ToArray takes a snapshot, so changes to EntityList made while an action runs neither
			// throw nor get visited here.
			foreach (var entity in prm.EntityList.ToArray())
			{
				yield return StartCoroutine(entity.AffectAction(BattleInfo.FieldUnits, uniqID));
			}
		}
		InitEnd = true;

		while (true)
		{
			if (_requestQueue.Count == 0)
			{
				yield return null;
				continue;
			}
			MGActionBase.RequestBase request = _requestQueue.Dequeue();
			request.setUniqID(++_uniqID);
			// LogTurn rises once per dequeued request and never for start-of-battle actions.
			LogManager.LogTurn++;
			_action = request.Create(gameObject);
			while (!_action.IsComplete)
			{
				yield return null;
			}
			Destroy(_action);
			// Clearing _action is what lets IsActionIdle turn true again once the queue is empty.
			_action = null;
		}
	}

	/// <summary>
	/// アクションを予約する（前のアクションが終わってから動く）
	/// </summary>
	public static void AddAction(MGActionBase.RequestBase request)
	{
		_instance._requestQueue.Enqueue(request);
	}

	/// <summary>
	/// 予約もなく動いているアクションもないか
	/// </summary>
	public static bool IsActionIdle
	{
		get { return InitEnd && _instance._requestQueue.Count == 0 && _instance._action == null; }
	}

	public static void PlaySound(string key, bool isLoop = false)
	{
		SAAudioManager.Play(key, isLoop);
	}

	public static WaitForSeconds WaitTime(float time)
	{
		return new WaitForSeconds(time);
	}

	public static Coroutine Run(IEnumerator routine)
	{
		return _instance.StartCoroutine(routine);
	}

	public static IEnumerator DestroyLater(GameObject gm, float time)
	{
		yield return WaitTime(time);
		Destroy(gm);
	}
}
