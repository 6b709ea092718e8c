/*
 * Defines the status ailments as entities on StatusErrorBase. Poison and burn deal damage, log it
 * and wait 0.4 s each time the owner acts. Attack lock and slow change the owner's parameters
 * while attached. Action lock, sleep and petrify set the action lock, and action lock also counts
 * down its actions.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 毒：行動するたびに PARAM_2 のダメージ
/// </summary>
public class StatusError0001
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId)
		{
			// The damage is the flat PARAM_2, whatever the owner's HP.
			Owner.DamageHp(EffectInfo.PARAM_2, MGDef.ATTRIBUTE_IMPACT.NORMAL);
			MGManager.LogManager.AddBattleLog(Owner, Owner, string.Format("毒({0})", EffectInfo.PARAM_2), MGBattleLogManager.LOG_TYPE.STATUS_ERROR);
			yield return MGManager.WaitTime(0.4f);
		}
	}
}

/// <summary>
/// 火傷：行動するたびに最大HPの PARAM_2 % のダメージ
/// </summary>
public class StatusError0003
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId)
		{
			// Multiplying before dividing keeps precision; integer division rounds down, so HpMax
			// 250 at 10 gives 25 and HpMax 199 at 1 gives 1.
			int damage = Owner.HpMax * EffectInfo.PARAM_2 / 100;
			Owner.DamageHp(damage, MGDef.ATTRIBUTE_IMPACT.NORMAL);
			MGManager.LogManager.AddBattleLog(Owner, Owner, string.Format("火傷({0})", damage), MGBattleLogManager.LOG_TYPE.STATUS_ERROR);
			yield return MGManager.WaitTime(0.4f);
		}
	}
}

/// <summary>
/// 攻撃不可：付いている間、攻撃回数 0
/// </summary>
public class StatusError0004
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override void AffectParam(MGSkillAffectedParam param)
		{
			param.ChangeAtkCount.set(0);
		}
	}
}

/// <summary>
/// 行動不可：START_COUNT 回の行動ができず、その後外れる
/// </summary>
public class StatusError0005
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override bool IsActionLock { get { return true; } }

		public override IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId)
		{
			// The count goes down before the check: with START_COUNT 2 the ailment stays after the
			// first action and is removed at the second; with 1 or less it is removed at the
			// first.
			decrementStartCount();
			if (getStartCount() <= 0)
			{
				Owner.deleteStatusError(Code);
			}
			yield break;
		}
	}
}

/// <summary>
/// 睡眠：行動できない．ダメージを受けると外れる
/// </summary>
public class StatusError0006
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override bool IsActionLock { get { return true; } }
	}
}

/// <summary>
/// 石化：行動できず、ダメージも受けない
/// </summary>
public class StatusError0007
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override bool IsActionLock { get { return true; } }
	}
}

/// <summary>
/// 鈍足：付いている間、SPD -PARAM_2
/// </summary>
public class StatusError0008
{
	public class Entity : Skill.StatusErrorBase
	{
		public Entity(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public override void AffectParam(MGSkillAffectedParam param)
		{
			// Example: a PARAM_2 of 5 adds -5 to the speed bonus.
			param.SpdPlus.add(-EffectInfo.PARAM_2);
		}
	}
}
