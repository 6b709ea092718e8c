/*
 * Defines the base of skill effects: an entity wraps one effect record with an owner and a
 * remaining start count, and subclasses supply the action coroutines and parameter changes.
 * ParsedEffectMaster builds entities by reflection from the effect's code, and StatusErrorBase is
 * the base of status ailments, whose code and strength come from the record.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// スキル効果の基底
/// </summary>
public class Skill
{
	/// <summary>
	/// 効果1つ．効果レコードから作られ、付与するときは複製（Crone）が対象に付く
	/// </summary>
	public abstract class EntityBase
	{
		private MGChrParam _owner;
		private API_common.skillEffectInfo _effBase;
		private int _startCount;

		public EntityBase(MGChrParam owner, API_common.skillEffectInfo effBase)
		{
			_owner = owner;
			_effBase = effBase;
			// The remaining count starts from the record and is then changed only through
			// decrementStartCount, so the record itself is left untouched.
			_startCount = effBase.START_COUNT;
		}

		/// <summary>
		/// Copies an entity onto another character: the record is the same reference, and the count
		/// is the source's current remaining count, not the record's start value.
		/// </summary>
		public EntityBase(EntityBase entity, MGChrParam affectOwner)
		{
			_owner = affectOwner;
			_effBase = entity._effBase;
			_startCount = entity._startCount;
		}

		public MGChrParam Owner { get { return _owner; } }
		public MGDef.SKILL.SKILL_EFFECT_DIV EffectDiv { get { return (MGDef.SKILL.SKILL_EFFECT_DIV)_effBase.SKILL_EFFECT_DIV; } }
		public API_common.skillEffectInfo EffectInfo { get { return _effBase; } }
		/// <summary>効果の対象</summary>
		public API_common.skillTargetInfo AttachTargetFilter { get { return _effBase.TARGET_INFO; } }
		/// <summary>リファレンスの対象</summary>
		public API_common.skillTargetInfo RefarenceTargetCode { get { return _effBase.REFERENCE_TARGET_INFO; } }
		/// <summary>
		/// Only a flag of exactly 1 counts as eternal.
		/// </summary>
		public bool IsEternity { get { return _effBase.ETERNITY_FLG == 1; } }

		public abstract MGDef.SKILL.ENDTIMING_MODE EndMode { get; }

		protected abstract string GetDetailTextDelivered();

		public abstract IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId);

		public abstract IEnumerator AffectAction(List<MGChrParam> targetList, int uniqId);

		public virtual void AffectParam(MGSkillAffectedParam param)
		{
		}

		/// <summary>発動できる残り回数</summary>
		protected int getStartCount()
		{
			return _startCount;
		}

		protected void decrementStartCount()
		{
			_startCount--;
		}

		/// <summary>
		/// リファレンス対象があれば、その合計値で changeDiv の値を置き換える
		/// </summary>
		protected void getReferenceParam(MGDef.SKILL.PARAM_CHANGE_DIV changeDiv, API_common.skillTargetInfo referenceTargetInfo, ref int hp, ref int atk, ref int spd)
		{
			// With no reference target or NONE, all three values stay as passed in.
			if (referenceTargetInfo == null || changeDiv == MGDef.SKILL.PARAM_CHANGE_DIV.NONE)
			{
				return;
			}
			int sumHp = 0, sumAtk = 0, sumSpd = 0;
			foreach (var prm in MGManager.BattleInfo.GetTargetList(referenceTargetInfo, _owner, null))
			{
				sumHp += prm.TOTAL_HP;
				sumAtk += prm.TOTAL_ATTACK;
				sumSpd += prm.TOTAL_SPEED;
			}
			bool isAll = changeDiv == MGDef.SKILL.PARAM_CHANGE_DIV.ALL;
			// Example: ATK with two targets of attack 30 and 50 sets atk to 80 and leaves hp and
			// spd alone; an empty target list sets the chosen values to 0.
			if (isAll || changeDiv == MGDef.SKILL.PARAM_CHANGE_DIV.HP) hp = sumHp;
			if (isAll || changeDiv == MGDef.SKILL.PARAM_CHANGE_DIV.ATK) atk = sumAtk;
			if (isAll || changeDiv == MGDef.SKILL.PARAM_CHANGE_DIV.SPD) spd = sumSpd;
		}
	}

	/// <summary>
	/// 効果コードと Entity の型の対応．SkillCodeXXXX.ParsedEffectMaster が XXXX の効果を作る
	/// </summary>
	public abstract class ParsedEffectMaster
	{
		public abstract Type GetEntityType { get; }

		/// <summary>
		/// 効果レコードから Entity を作る．コードに ParsedEffectMaster がなければ null
		/// </summary>
		public static EntityBase CreateEntity(MGChrParam owner, API_common.skillEffectInfo effect)
		{
			// Example: effect code 12 looks up SkillCode0012.ParsedEffectMaster; without an
			// assembly name, Type.GetType searches only the calling assembly and the core library.
			Type masterType = Type.GetType(string.Format("SkillCode{0:D4}.ParsedEffectMaster", effect.SKILL_EFFECT_DIV));
			if (masterType == null)
			{
				return null;
			}
			ParsedEffectMaster master = (ParsedEffectMaster)Activator.CreateInstance(masterType);
			// The entity type must have a public constructor taking (MGChrParam, skillEffectInfo),
			// or Activator throws.
			return (EntityBase)Activator.CreateInstance(master.GetEntityType, owner, effect);
		}
	}

	/// <summary>
	/// 状態異常の基底．効果レコードの PARAM_1 が状態異常コード、PARAM_2 が強さ
	/// </summary>
	public abstract class StatusErrorBase : EntityBase
	{
		public StatusErrorBase(MGChrParam owner, API_common.skillEffectInfo effBase) : base(owner, effBase)
		{
		}

		public MGDef.SKILL.STATUSERROR_CODE Code { get { return (MGDef.SKILL.STATUSERROR_CODE)EffectInfo.PARAM_1; } }

		/// <summary>行動（スキル発動）できないか</summary>
		public virtual bool IsActionLock { get { return false; } }

		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return MGDef.SKILL.ENDTIMING_MODE.CONTINUES; } }

		protected override string GetDetailTextDelivered()
		{
			return MGDef.SKILL.DetailText.getStatusErrorStrWard(Code);
		}

		/// <summary>
		/// 持ち主が行動するたびに動く
		/// </summary>
		public override IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId)
		{
			yield break;
		}

		public override IEnumerator AffectAction(List<MGChrParam> targetList, int uniqId)
		{
			yield break;
		}
	}
}
