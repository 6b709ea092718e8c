/*
 * Brings the first reserve character of the owner's team onto the field. The entrant takes the
 * owner's field number when no living unit holds it; otherwise it gets a random free number from
 * the network random source. It is then registered, spawned, removed from the reserve, logged and
 * given its entry effect and field items. The reserve icons are refreshed once every unit stands
 * by.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// リザーブ参戦
/// </summary>
public class MGAction_CharacterEntry : MGActionBase
{
	public class Request : RequestBase
	{
		public Request(MGChrParam owner)
		{
			_owner = owner;
		}

		public override MGActionBase Create(GameObject gm)
		{
			var work = gm.AddComponent<MGAction_CharacterEntry>();
			work.Init(this);
			return work;
		}
	}
	Request _request;

	public MGAction_CharacterEntry()
	{
	}

	public void	Init(Request request)
	{
		_request = request;
	}

	protected override IEnumerator ActionUpDate()
	{
		List<MGChrParam> reserveList = MGManager.BattleInfo.ReservePlayers;
		MGDef.TEAM team = MGDef.TEAM.PLAYER;
		if (_request.Owner.IsEnemy)
		{
			reserveList = MGManager.BattleInfo.ReserveEnemies;
			team = MGDef.TEAM.ENEMY;
		}

		MGChrParam newCharacter = null;

		// An empty reserve leaves newCharacter null, and the action ends having done nothing.
		if (0 < reserveList.Count)
		{
			newCharacter = reserveList[0];
		}

		if (newCharacter != null)
		{
			List<MGChrParam> prmList;

			if (_request.Owner.IsEnemy)
			{
				prmList = MGManager.BattleInfo.Enemies;
			}
			else
			{
				prmList = MGManager.BattleInfo.FieldPlayers;
			}

			List<int> fieldNumList = new List<int>();
			foreach (MGChrParam prm in prmList)
			{
				if (!prm.IsDead)
				{
					fieldNumList.Add(prm.FieldNumber);
				}
			}

			int entryFieldNumber = -1;
			// For example, if FIELD_MAX were 5 and living units held 0 and 2, the owner's number 2
			// is taken, so the pick falls among 1, 3 and 4.
			if (fieldNumList.Contains(_request.Owner.FieldNumber))
			{
				List<int> randomList = new List<int>();
				for (int i = 0; i < MGDef.FIELD_MAX; i++)
				{
					randomList.Add(i);
				}
				foreach (var i in fieldNumList)
				{
					randomList.Remove(i);
				}
				entryFieldNumber = randomList[MGManager.NetworkRandom.GetRangeNumber(0, randomList.Count)];
			}
			else
			{
				entryFieldNumber = _request.Owner.FieldNumber;
			}

			MGManager.BattleInfo.AddFieldParam(newCharacter, team, MGDef.UNIT_ENTRY_STATE.SUMMON);
			newCharacter.SetFieldNumber(entryFieldNumber);

			MGChrParam.CreateCharacterWork(newCharacter, Vector3.zero, MGManager.CharacterRoot);
			MGManager.StageInfo.UpdateFieldDic();
			MGManager.StageInfo.UpdateFieldRideFlg();
			MGManager.BattleInfo.DeleteReserveParam(newCharacter, team);
			newCharacter.setActive(true);

			MGManager.LogManager.AddBattleLog(newCharacter, null, "リザーブから参戦", MGBattleLogManager.LOG_TYPE.RESERVE);

			// Field items are applied only after the entry effect coroutine finishes.
			yield return StartCoroutine(newCharacter.EnemyEntryEffect());

			MGManager.StageInfo.ReflectionFieldItem(newCharacter);
			newCharacter.ExecuteItemEffect();

			//全員がスタンバイするまで待つ
			while (!MGManager.BattleInfo.IsStandby(MGDef.TEAM.ALL))
			{
				yield return 0;
			}

			// リザーブポートを更新する
			yield return StartCoroutine(MGManager.Page.SetReserveIconList(reserveList, _request.Owner.IsEnemy));
			Complete();
		}
	}
}
