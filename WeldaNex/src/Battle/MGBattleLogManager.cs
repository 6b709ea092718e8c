/*
 * Collects battle log entries in call order. Each AddBattleLog records owner, target, text and
 * kind, stamped with the current LogTurn; the stamp comes from the LogTurn value that callers set,
 * not from a count kept here. MGChrParam logs status errors here with a null target.
 */
using System.Collections.Generic;

/// <summary>
/// バトルログ
/// </summary>
public class MGBattleLogManager
{
	public enum LOG_TYPE
	{
		ABILITY,
		AWAKE,
		RESERVE,
		STATUS_ERROR,
		DAMAGE,
	}

	public class BattleLog
	{
		public MGChrParam Owner { get; set; }
		public MGChrParam Target { get; set; }
		public string Text { get; set; }
		public LOG_TYPE Type { get; set; }
		public int Turn { get; set; }
		public bool _isEnemy { get { return Owner.IsEnemy; } }
	}

	public List<BattleLog> BattleLogList { get; } = new List<BattleLog>();

	/// <summary>今のターン（アクション1つで1ターン）</summary>
	public int LogTurn { get; set; }

	public void AddBattleLog(MGChrParam owner, MGChrParam target, string text, LOG_TYPE type)
	{
		// Turn is copied at add time, so changing LogTurn later does not touch earlier entries.
		BattleLogList.Add(new BattleLog { Owner = owner, Target = target, Text = text, Type = type, Turn = LogTurn });
	}
}
