/*
 * Models one battle unit, built from a charaInfo record. It keeps base HP, attack and speed, its
 * own skill effects, effects given by others (clones), status errors and picked-up items. Every
 * stat read rebuilds an MGSkillAffectedParam from the clones and status errors, so adding or
 * removing one changes stats at once. Charge gains queue awake and skill actions on MGManager, and
 * damage to zero marks the unit dead, hides it and may queue a reserve entry. CreateCharacterWork
 * must run before damage or any display call, since they use the object it makes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNex;

/// <summary>
/// バトル中のユニット．HP/ATK/SPD は元の値に付与された効果（エンティティ・状態異常）の AffectParam を足したもの
/// </summary>
public class MGChrParam
{
	/// <summary>
	/// The record in use; ChangeAwakeUnit swaps in AWAKE_INFO, so name, paths, attribute and skill
	/// cost follow the awakened unit.
	/// </summary>
	private API_common.charaInfo _info;
	private bool _isEnemy;
	private int _fieldNumber;
	/// <summary>
	/// Current HP; DamageHp, RecoveryHp and updateChrParam keep it within 0 and HpMax.
	/// </summary>
	private int _hpNow;
	/// <summary>
	/// Base stats before effects; the TOTAL_ setters and SetUnit change these.
	/// </summary>
	private int _baseHp;
	private int _baseAtk;
	private int _baseSpd;
	/// <summary>
	/// Charge; AddChagePoint clamps it to 0..MGDef.CHARGE_POINT_MAX.
	/// </summary>
	private int _chargePoint;
	private bool _isDead;
	/// <summary>
	/// False only while EnemyEntryEffect runs; MGBattleInfo.IsStandby reads it.
	/// </summary>
	private bool _isStandby = true;
	/// <summary>
	/// _isAwake stops further awake requests after the swap; _isAwakeRequest stops a duplicate
	/// while one is queued.
	/// </summary>
	private bool _isAwake;
	/// <summary>
	/// Set when a skill action is queued and cleared by UseSkillCost, so at most one skill request
	/// waits per unit.
	/// </summary>
	private bool _isSkillRequest;
	private bool _isAwakeRequest;

	// 自分のスキル効果（戦闘開始時・スキル発動時に動く）
	private List<Skill.EntityBase> _entityList = new List<Skill.EntityBase>();
	// 付与された効果（AffectParam が効く）
	private List<Skill.EntityBase> _entityCloneList = new List<Skill.EntityBase>();
	/// <summary>
	/// At most one error per Code, since AddStatusErrorClone replaces a matching one.
	/// </summary>
	private List<Skill.StatusErrorBase> _statusErrorList = new List<Skill.StatusErrorBase>();
	/// <summary>
	/// Items picked up on the field; ExecuteItemEffect applies them, then clears the list.
	/// </summary>
	private List<API_battle_getBattleInfo.fieldItemInfo> _itemList = new List<API_battle_getBattleInfo.fieldItemInfo>();

	/// <summary>
	/// The unit's scene object from CreateCharacterWork; null until then.
	/// </summary>
	private GameObject _work;
	private MGAction_AnimationHelper _animationHelper;

	/// <summary>
	/// FIELD_NUMBER is read here only, so an awake swap keeps the slot. No effects are given yet,
	/// so HP starts at the record's HP.
	/// </summary>
	public MGChrParam(API_common.charaInfo info, bool isEnemy)
	{
		_isEnemy = isEnemy;
		_fieldNumber = info.FIELD_NUMBER;
		SetUnit(info);
		_hpNow = HpMax;
	}

	/// <summary>
	/// Replaces base stats and rebuilds the unit's own effects from the record; clones, status
	/// errors, charge and HP stay. Effects that CreateEntity returns as null are skipped.
	/// </summary>
	private void SetUnit(API_common.charaInfo info)
	{
		_info = info;
		_baseHp = info.HP;
		_baseAtk = info.ATTACK;
		_baseSpd = info.SPEED;
		_entityList.Clear();
		foreach (var effect in info.skillEffectList)
		{
			Skill.EntityBase entity = Skill.ParsedEffectMaster.CreateEntity(this, effect);
			if (entity != null)
			{
				_entityList.Add(entity);
			}
		}
	}

	#region パラメタ
	public bool IsEnemy { get { return _isEnemy; } }
	public bool IsHero { get { return _info.ITEM_DIV_CODE == 501; } }
	public bool IsDead { get { return _isDead; } }
	public int FieldNumber { get { return _fieldNumber; } }
	public string ITEM_NAME { get { return _info.ITEM_NAME; } }
	public string FILE_PATH { get { return _info.FILE_PATH; } }
	/// <summary>
	/// Example: FILE_PATH "abc" gives "Iabc_ICON".
	/// </summary>
	public string ChrImgPath { get { return "I" + _info.FILE_PATH + "_ICON"; } }
	/// <summary>
	/// A null path reads as empty.
	/// </summary>
	public string EffectFilePath { get { return _info.EFFECT_FILE_PATH ?? string.Empty; } }
	public int RARE_RANK { get { return _info.RARE_RANK; } }
	public int ATTRIBUTE { get { return _info.ATTRIBUTE; } }
	public int ChargePoint { get { return _chargePoint; } }
	public int SkillCost { get { return _info.SKILL_COST_1; } }
	public GameObject Work { get { return _work; } }
	public List<Skill.EntityBase> EntityList { get { return _entityList; } }
	public List<Skill.StatusErrorBase> StatusErrorList { get { return _statusErrorList; } }

	public int HpNow { get { return _hpNow; } }

	/// <summary>
	/// 代入すると、効果の合計はそのままで元の値が変わり、合計が代入値になる
	/// </summary>
	public int TOTAL_HP
	{
		get { return _baseHp + GetAffectedParam().HPPlus.Value; }
		// Example: base 100 with effects +20 reads 120; assigning 150 adds 30 to the base (130),
		// and the total reads 150 with the effects unchanged. Current HP is not adjusted here.
		set { _baseHp += value - TOTAL_HP; }
	}
	public int TOTAL_ATTACK
	{
		get { return _baseAtk + GetAffectedParam().AtkPlus.Value; }
		// Same rule as TOTAL_HP, on base attack.
		set { _baseAtk += value - TOTAL_ATTACK; }
	}
	public int TOTAL_SPEED
	{
		get { return _baseSpd + GetAffectedParam().SpdPlus.Value; }
		// Same rule as TOTAL_HP, on base speed.
		set { _baseSpd += value - TOTAL_SPEED; }
	}
	public int HpMax { get { return TOTAL_HP; } }
	public int ATK { get { return TOTAL_ATTACK; } }
	public int SPD { get { return TOTAL_SPEED; } }

	/// <summary>
	/// 攻撃回数（効果で変えられていなければ 1）
	/// </summary>
	public int AtkCount
	{
		get
		{
			MGSkillAffectedParam param = GetAffectedParam();
			// IsSet tells "not changed" from a change to any value, so an effect that sets 0 gives
			// 0, not 1.
			return param.ChangeAtkCount.IsSet ? param.ChangeAtkCount.Value : 1;
		}
	}

	/// <summary>
	/// 効果で変えられた攻撃対象（なければ null）
	/// </summary>
	public API_common.skillTargetInfo TargetFilter { get { return GetAffectedParam().CHANGE_TARGET_FILTER; } }

	/// <summary>
	/// A new param is built on every call: each clone writes into it, then each status error. Own
	/// effects in _entityList are not applied here, so only given effects and errors move the
	/// stats.
	/// </summary>
	public MGSkillAffectedParam GetAffectedParam()
	{
		MGSkillAffectedParam param = new MGSkillAffectedParam();
		foreach (var entity in _entityCloneList)
		{
			entity.AffectParam(param);
		}
		foreach (var error in _statusErrorList)
		{
			error.AffectParam(param);
		}
		return param;
	}

	/// <summary>
	/// Only the slot number changes; the scene object is not moved.
	/// </summary>
	public void SetFieldNumber(int fieldNumber)
	{
		_fieldNumber = fieldNumber;
	}

	/// <summary>
	/// 属性相性．守る側が属性ガード（0033）を持っていれば常に NORMAL
	/// </summary>
	public static MGDef.ATTRIBUTE_IMPACT CheckCompatibility(MGChrParam trigger, MGChrParam target)
	{
		int atk = trigger.ATTRIBUTE;
		int def = target.ATTRIBUTE;
		// The guard counts whether the defender's own effects or given ones hold it, as
		// GetSelectEntity searches both.
		if (atk == 0 || def == 0 || target.GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0033_ATTRIBUTE_GUARD).Count > 0)
		{
			return MGDef.ATTRIBUTE_IMPACT.NORMAL;
		}
		// Attributes form a cycle 1→2→3→1, and atk % 3 + 1 is the one atk beats. Examples: atk 1
		// on def 2 is STRONG; atk 2 on def 1 is WEAK (1 % 3 + 1 = 2); atk 3 on def 1 is STRONG (3
		// % 3 + 1 = 1). Equal attributes are NORMAL.
		if (def == atk % 3 + 1)
		{
			return MGDef.ATTRIBUTE_IMPACT.STRONG;
		}
		if (atk == def % 3 + 1)
		{
			return MGDef.ATTRIBUTE_IMPACT.WEAK;
		}
		return MGDef.ATTRIBUTE_IMPACT.NORMAL;
	}
	#endregion

	#region 効果
	public void AddEntityCrone(Skill.EntityBase entity)
	{
		// The max is read before and after the add, so only a rise lifts current HP. Example: with
		// a max of 100 rising to 120, 80 HP becomes 100. A drop is only capped by updateChrParam.
		int hpMax = HpMax;
		_entityCloneList.Add(entity);
		// 最大HPが増えた分は今のHPも増える
		if (HpMax > hpMax)
		{
			_hpNow += HpMax - hpMax;
		}
		updateChrParam();
	}

	public void RemoveEntityCrone(Skill.EntityBase entity)
	{
		// Removing a clone never raises current HP; a lower max caps it through updateChrParam.
		_entityCloneList.Remove(entity);
		updateChrParam();
	}

	/// <summary>
	/// スキル発動で動く効果：自分の効果と付与された効果
	/// </summary>
	public List<Skill.EntityBase> GetExecuteEntityList()
	{
		// A new list with own effects first, so callers may remove clones while walking it, as
		// MGAction_Skill does.
		List<Skill.EntityBase> list = new List<Skill.EntityBase>(_entityList);
		list.AddRange(_entityCloneList);
		return list;
	}

	public bool IsCrone(Skill.EntityBase entity)
	{
		return _entityCloneList.Contains(entity);
	}

	public List<Skill.EntityBase> GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV div)
	{
		// Searches own and given effects alike.
		return GetExecuteEntityList().FindAll(e => e.EffectDiv == div);
	}

	public void AddStatusErrorClone(Skill.StatusErrorBase error)
	{
		// 同じ状態異常は掛け直し
		_statusErrorList.RemoveAll(e => e.Code == error.Code);
		// The new error goes last, so GetAffectedParam applies it after older ones; CreateText
		// here needs the scene object.
		_statusErrorList.Add(error);
		CreateText(MGDef.SKILL.DetailText.getStatusErrorStrWard(error.Code), MGObject_TextBase.TEXT_COLOR.BLUE);
		MGManager.LogManager.AddBattleLog(this, null, MGDef.SKILL.DetailText.getStatusErrorStrWard(error.Code), MGBattleLogManager.LOG_TYPE.STATUS_ERROR);
		updateChrParam();
	}

	public bool IsStatusError(MGDef.SKILL.STATUSERROR_CODE code)
	{
		return _statusErrorList.Exists(e => e.Code == code);
	}

	/// <summary>
	/// NONE は全部消す
	/// </summary>
	public void deleteStatusError(MGDef.SKILL.STATUSERROR_CODE code)
	{
		// Every removal runs updateChrParam, since losing an error can lower HpMax.
		_statusErrorList.RemoveAll(e => code == MGDef.SKILL.STATUSERROR_CODE.NONE || e.Code == code);
		updateChrParam();
	}

	public void AddItem(API_battle_getBattleInfo.fieldItemInfo item)
	{
		// Only stored; nothing applies until ExecuteItemEffect.
		_itemList.Add(item);
	}

	/// <summary>
	/// 拾ったアイテムの効果（マスタの効果）を付ける
	/// </summary>
	public void ExecuteItemEffect()
	{
		foreach (var item in _itemList)
		{
			// Each item's effect comes from the app data by ITEM_CODE and is built for this unit;
			// its AffectAction then runs on the living field units. Items with no buildable effect
			// are dropped by the Clear all the same.
			Skill.EntityBase entity = Skill.ParsedEffectMaster.CreateEntity(this, SkillUtility.getSkillEffectInfoFromApplidataDB(item.ITEM_CODE));
			if (entity != null)
			{
				MGManager.Run(entity.AffectAction(MGManager.BattleInfo.FieldUnits, 0));
			}
		}
		_itemList.Clear();
	}
	#endregion

	#region HP・チャージ
	/// <summary>
	/// ダメージを受けたら true
	/// </summary>
	public bool DamageHp(int damage, MGDef.ATTRIBUTE_IMPACT impact)
	{
		// 石化中はダメージを受けない
		if (_isDead || MGManager.BattleInfo.IsNoDamage || IsStatusError(MGDef.SKILL.STATUSERROR_CODE.STONE))
		{
			return false;
		}
		// Attribute impact does not scale damage here. Example: 50 HP taking 80 ends at 0, not
		// -30.
		_hpNow = Math.Max(0, _hpNow - damage);
		// ダメージで目が覚める
		deleteStatusError(MGDef.SKILL.STATUSERROR_CODE.SLEEP);
		// Impact only picks the colour: STRONG red, WEAK blue, anything else white.
		CreateText(damage.ToString(), impact == MGDef.ATTRIBUTE_IMPACT.STRONG ? MGObject_TextBase.TEXT_COLOR.RED : impact == MGDef.ATTRIBUTE_IMPACT.WEAK ? MGObject_TextBase.TEXT_COLOR.BLUE : MGObject_TextBase.TEXT_COLOR.WHITE);
		// Death is set only here. HP at 0 marks the unit dead and hides its object; one entry
		// action for it is queued if its side has any reserve left. After that, RecoveryHp and
		// AddChagePoint ignore the unit.
		if (_hpNow == 0)
		{
			_isDead = true;
			setActive(false);
			// リザーブがいれば参戦
			List<MGChrParam> reserveList = _isEnemy ? MGManager.BattleInfo.ReserveEnemies : MGManager.BattleInfo.ReservePlayers;
			if (reserveList.Count > 0)
			{
				MGManager.AddAction(new MGAction_CharacterEntry.Request(this));
			}
		}
		return true;
	}

	public void RecoveryHp(int value)
	{
		if (_isDead)
		{
			return;
		}
		// Capped at HpMax: 90 of 100 healed by 30 gives 100.
		_hpNow = Math.Min(HpMax, _hpNow + value);
	}

	/// <summary>
	/// 満タンで覚醒、スキルコスト以上でスキル発動を予約する
	/// </summary>
	public void AddChagePoint(int value)
	{
		if (_isDead)
		{
			return;
		}
		// A negative value never takes charge below 0, and a gain stops at CHARGE_POINT_MAX.
		_chargePoint = Math.Max(0, Math.Min(MGDef.CHARGE_POINT_MAX, _chargePoint + value));
		// An awake is queued once, on a full bar, only if the unit is not awake and no awake
		// request waits.
		if (!_isAwake && !_isAwakeRequest && _chargePoint >= MGDef.CHARGE_POINT_MAX)
		{
			_isAwakeRequest = true;
			MGManager.AddAction(new MGAction_Awake.Request(this));
		}
		// A SkillCost of 0 or less never queues a skill. Example: cost 30, charge 20 plus 15 makes
		// 35 and queues one.
		if (!_isSkillRequest && 0 < SkillCost && SkillCost <= _chargePoint)
		{
			_isSkillRequest = true;
			MGManager.AddAction(new MGAction_Skill.Request(this));
		}
	}

	/// <summary>
	/// スキルコストを払う．足りなければ false
	/// </summary>
	public bool UseSkillCost()
	{
		// Cleared before the checks, so the request is used up even when paying fails and a later
		// gain can queue another.
		_isSkillRequest = false;
		if (_isDead || _chargePoint < SkillCost)
		{
			return false;
		}
		// Leftover charge stays: 35 minus a cost of 30 leaves 5.
		_chargePoint -= SkillCost;
		return true;
	}

	/// <summary>
	/// 覚醒後のユニットに切り替える（自分の効果も覚醒後のものになる）
	/// </summary>
	public void ChangeAwakeUnit()
	{
		// Set even without an awake record, so AddChagePoint asks no more.
		_isAwake = true;
		if (_info.AWAKE_INFO == null)
		{
			return;
		}
		int hpMax = HpMax;
		SetUnit(_info.AWAKE_INFO);
		// HP moves by the max's change: a max of 100 rising to 150 with 60 HP gives 110. The
		// result is clamped to at most the new max, then raised to 1 if lower.
		_hpNow = Math.Max(1, Math.Min(HpMax, _hpNow + HpMax - hpMax));
		if (_work != null)
		{
			_work.name = ITEM_NAME;
		}
	}

	public void updateChrParam()
	{
		// Only caps; it never raises HP.
		_hpNow = Math.Min(_hpNow, HpMax);
	}

	public bool IsStandby()
	{
		return _isStandby;
	}
	#endregion

	#region 表示
	public static void CreateCharacterWork(MGChrParam prm, Vector3 pos, Transform characterRoot)
	{
		// The object takes the unit's name and sits at pos under characterRoot; ChangeAwakeUnit
		// renames it later.
		GameObject work = new GameObject(prm.ITEM_NAME);
		work.transform.parent = characterRoot;
		work.transform.localPosition = pos;
		work.AddComponent<Animator>();
		prm._animationHelper = work.AddComponent<MGAction_AnimationHelper>();
		prm._work = work;
	}

	public void setActive(bool flag)
	{
		_work.SetActive(flag);
	}

	public void CreateText(string text, MGObject_TextBase.TEXT_COLOR color)
	{
		MGObject_TextBase.Create(_work.transform, text, color);
	}

	public void playEffect(string resId)
	{
		GameObject effect = new GameObject(resId);
		effect.transform.parent = _work.transform;
		MGManager.Run(MGManager.DestroyLater(effect, 1f));
	}

	public void PlayVoice(MGDef.CHARA_VOICE voice)
	{
		// Example: FILE_PATH "abc" gives "RES_ID_VOICE_abc_" followed by the voice's enum name.
		SAAudioManager.Play("RES_ID_VOICE_" + FILE_PATH + "_" + voice);
	}

	public void setMotionStatus(MGDef.CHARA3D_MOTION motion)
	{
		// The motion's enum name is used as the animator trigger.
		_animationHelper.setTrigger(motion.ToString());
	}

	public void setAnimationTriggerCallback(MGAction_AnimationHelper.MotionCallback callback)
	{
		_animationHelper.setTriggerCallback(callback);
	}

	/// <summary>
	/// 参戦演出：終わるまでスタンバイではない
	/// </summary>
	public IEnumerator EnemyEntryEffect()
	{
		// While the 0.4 s entry runs, MGBattleInfo.IsStandby reports this unit's side as not
		// ready.
		_isStandby = false;
		setMotionStatus(MGDef.CHARA3D_MOTION.ENTRY);
		playEffect("RES_ID_EF_ENTRY");
		yield return MGManager.WaitTime(0.4f);
		_isStandby = true;
	}
	#endregion
}
