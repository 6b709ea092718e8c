/*
 * Runs one queued skill for a unit. MGChrParam.AddChagePoint queues a Request once charge reaches
 * the skill cost, and Create attaches this component to the given object. ActionUpDate then pays
 * the cost and runs the unit's status errors. After that it runs each effect against the living
 * field units, narrowed by any changed target filter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// スキル発動：コストを払い、状態異常を動かしてから、効果の ExecuteAction を順に動かす．
/// 付与された効果のうち一度で終わるもの（EXECUTE）はここで外れる
/// </summary>
public class MGAction_Skill : MGActionSkillBase
{
	public class Request : RequestBase
	{
		public Request(MGChrParam owner)
		{
			_owner = owner;
		}

		public override MGActionBase Create(GameObject gm)
		{
			var work = gm.AddComponent<MGAction_Skill>();
			work._request = this;
			return work;
		}
	}
	Request _request;

	protected override IEnumerator ActionUpDate()
	{
		MGChrParam owner = _request.Owner;
		if (!owner.UseSkillCost())
		{
			yield break;
		}
		bool isLock = false;
		// A copy is walked, so the owner's error list may change while errors run; every error
		// runs even after one locks action.
		foreach (var error in owner.StatusErrorList.ToArray())
		{
			isLock |= error.IsActionLock;
			yield return StartCoroutine(error.ExecuteAction(null, _request.UniqID));
		}
		// 行動できない・状態異常で倒れたら終わり
		if (isLock || owner.IsDead)
		{
			yield break;
		}

		List<MGChrParam> targetList = MGManager.BattleInfo.FieldUnits;
		if (owner.TargetFilter != null)
		{
			targetList = MGManager.BattleInfo.GetTargetList(owner.TargetFilter, owner, targetList);
		}
		// GetExecuteEntityList returns a new list, so removing a clone inside this loop is fine.
		foreach (var entity in owner.GetExecuteEntityList())
		{
			yield return StartCoroutine(entity.ExecuteAction(targetList, _request.UniqID));
			if (owner.IsCrone(entity) && entity.EndMode == MGDef.SKILL.ENDTIMING_MODE.EXECUTE)
			{
				owner.RemoveEntityCrone(entity);
			}
		}
	}
}
