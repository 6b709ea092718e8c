/*
 * Holds a battle's four unit lists (field and reserve for each side), built once from the
 * battle-info reply, and answers which units are alive, whom an effect targets and whether a side
 * is idle. FieldUnits builds a new filtered list on every read, so callers may change it freely.
 * It also keeps the capture-rate labels shown over enemies, the no-damage switch that
 * MGChrParam.DamageHp checks, and a forced result.
 */
using System.Collections.Generic;

/// <summary>
/// バトルのユニット一覧（フィールド・リザーブ、味方・敵）と対象の選び方
/// </summary>
public class MGBattleInfo
{
	/// <summary>対象区分（skillTargetInfo.TARGET_DIV）</summary>
	public const int TARGET_SELF = 1;
	public const int TARGET_ALLY = 2;
	public const int TARGET_ENEMY = 3;

	private List<MGChrParam> _fieldPlayers = new List<MGChrParam>();
	private List<MGChrParam> _enemies = new List<MGChrParam>();
	private List<MGChrParam> _reservePlayers = new List<MGChrParam>();
	private List<MGChrParam> _reserveEnemies = new List<MGChrParam>();

	/// <summary>
	/// Each reply unit becomes an MGChrParam; the bool sets IsEnemy, which every side test here
	/// compares.
	/// </summary>
	public MGBattleInfo(API_battle_getBattleInfo.result info)
	{
		info.playerInfo.ForEach(c => _fieldPlayers.Add(new MGChrParam(c, false)));
		info.enemyInfo.ForEach(c => _enemies.Add(new MGChrParam(c, true)));
		info.playerReserveInfo.ForEach(c => _reservePlayers.Add(new MGChrParam(c, false)));
		info.enemyReserveInfo.ForEach(c => _reserveEnemies.Add(new MGChrParam(c, true)));
	}

	// フィールドの一覧は倒れたユニットも含む
	public List<MGChrParam> FieldPlayers { get { return _fieldPlayers; } }
	public List<MGChrParam> Enemies { get { return _enemies; } }
	public IEnumerable<MGChrParam> FieldEnemies { get { return _enemies; } }
	public List<MGChrParam> ReservePlayers { get { return _reservePlayers; } }
	public List<MGChrParam> ReserveEnemies { get { return _reserveEnemies; } }

	public bool IsNoDamage { get; set; }
	public MGDef.RESULT_TYPE ForceResult { get; private set; }

	/// <summary>
	/// 生きているフィールドのユニット（味方、敵の順）
	/// </summary>
	public List<MGChrParam> FieldUnits
	{
		get
		{
			// Removing the dead from this copy leaves _fieldPlayers and _enemies untouched, and
			// edits by the caller change nothing stored.
			List<MGChrParam> list = new List<MGChrParam>(_fieldPlayers);
			list.AddRange(_enemies);
			list.RemoveAll(p => p.IsDead);
			return list;
		}
	}

	/// <summary>
	/// 効果の対象：targetList（null ならフィールド）から、owner から見た区分と属性に合う生きているユニット
	/// </summary>
	public List<MGChrParam> GetTargetList(API_common.skillTargetInfo targetFilter, MGChrParam owner, List<MGChrParam> targetList)
	{
		List<MGChrParam> ret = new List<MGChrParam>();
		// No filter gives no targets, not the whole field.
		if (targetFilter == null)
		{
			return ret;
		}
		// SELF ignores targetList and ATTRIBUTE; the owner comes back alone, with no IsDead test.
		if (targetFilter.TARGET_DIV == TARGET_SELF)
		{
			ret.Add(owner);
			return ret;
		}
		// A null targetList falls back to FieldUnits; the IsDead test below covers any list a
		// caller builds.
		foreach (var prm in targetList ?? FieldUnits)
		{
			// Example: owner is an ally, TARGET_DIV 3 (enemy), ATTRIBUTE 2. An enemy of attribute
			// 2 stays; an enemy of attribute 1 and every ally are skipped. A TARGET_DIV other than
			// 2 or 3 passes both side tests, so all sides count.
			if (prm.IsDead
				|| (targetFilter.TARGET_DIV == TARGET_ALLY && prm.IsEnemy != owner.IsEnemy)
				|| (targetFilter.TARGET_DIV == TARGET_ENEMY && prm.IsEnemy == owner.IsEnemy)
				|| (targetFilter.ATTRIBUTE != 0 && targetFilter.ATTRIBUTE != prm.ATTRIBUTE))
			{
				continue;
			}
			ret.Add(prm);
		}
		return ret;
	}

	/// <summary>
	/// Only the field list grows; moving a reserve unit in takes this call plus DeleteReserveParam,
	/// since neither does the other's part.
	/// </summary>
	public void AddFieldParam(MGChrParam prm, MGDef.TEAM team, MGDef.UNIT_ENTRY_STATE state)
	{
		(team == MGDef.TEAM.ENEMY ? _enemies : _fieldPlayers).Add(prm);
	}

	public void DeleteReserveParam(MGChrParam prm, MGDef.TEAM team)
	{
		(team == MGDef.TEAM.ENEMY ? _reserveEnemies : _reservePlayers).Remove(prm);
	}

	/// <summary>
	/// team の生きているフィールドのユニットが全員スタンバイか
	/// </summary>
	public bool IsStandby(MGDef.TEAM team)
	{
		// For team ENEMY, living allies pass whatever their standby, so only enemies decide. For
		// ALL, every living unit must be on standby. For any other team, enemies pass and only
		// allies decide.
		return FieldUnits.TrueForAll(p => p.IsStandby() || (team != MGDef.TEAM.ALL && p.IsEnemy != (team == MGDef.TEAM.ENEMY)));
	}

	/// <summary>
	/// 片側のフィールドのユニットのチャージを満タンにする
	/// </summary>
	public void SetMaxChage(bool isEnemy)
	{
		// FieldUnits drops the dead, so only living units on that side fill; each may then queue
		// an awake and a skill action.
		foreach (var prm in FieldUnits)
		{
			if (prm.IsEnemy == isEnemy)
			{
				prm.AddChagePoint(MGDef.CHARGE_POINT_MAX);
			}
		}
	}

	/// <summary>
	/// Labels made by CreateHuntRaitoText, kept so that DeleteHuntRaitoText destroys exactly these.
	/// </summary>
	private List<MGObject_TextBase> _huntRaitoTextList = new List<MGObject_TextBase>();

	/// <summary>
	/// 捕獲アクションをまだしていないか
	/// </summary>
	public bool IsNoHuntAction { get { return MGManager.TurnInputData.HuntItemID < 0; } }

	/// <summary>
	/// 生きている敵に捕獲率を出す（消すまで出たまま）
	/// </summary>
	public void CreateHuntRaitoText(int easeCaught)
	{
		// Old labels go first, so repeated calls never stack two labels on one enemy.
		DeleteHuntRaitoText();
		foreach (var prm in FieldUnits.FindAll(p => p.IsEnemy))
		{
			// Example: easeCaught 30 puts "30%" in white over each living enemy's scene object.
			_huntRaitoTextList.Add(MGObject_TextBase.Create(prm.Work.transform, easeCaught + "%", MGObject_TextBase.TEXT_COLOR.WHITE, 0f));
		}
	}

	public void DeleteHuntRaitoText()
	{
		// Destroys the label objects, then empties the list so a second delete does nothing.
		_huntRaitoTextList.ForEach(text => UnityEngine.Object.Destroy(text.gameObject));
		_huntRaitoTextList.Clear();
	}

	public void SetForceResult(MGDef.RESULT_TYPE result)
	{
		ForceResult = result;
	}
}
