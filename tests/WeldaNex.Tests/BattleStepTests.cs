/*
 * Tests for battle steps that run as queued actions. Awakening swaps a unit for its AWAKE_INFO
 * form once its charge is full. Character entry brings a reserve onto the field when a unit is
 * down. Steps are triggered by battle state or queued with MGManager.AddAction, and Run waits
 * until the action queue is idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Battle;

/// <summary>
/// The battle steps: awakening and reserve entry.
/// </summary>
public class BattleStepTests
{
	[Fact]
	public void FullChargeAwakensTheUnitLogsItAndThenFiresTheAwakenedSkill()
	{
		var awake = Unit("L+", hp: 150, atk: 45, cost: 50, effects: Eff(35, 200, target: MGBattleInfo.TARGET_ENEMY));
		var leon = Unit("L", atk: 30, cost: 50, effects: Eff(35, 100, target: MGBattleInfo.TARGET_ENEMY));
		leon.AWAKE_INFO = awake;
		// D starts at 1 HP, so a single point of damage kills it for the second part.
		Start(new[] { leon, Unit("D", 1, hp: 1) }, new[] { Unit("E", hp: 500) });
		P(1).DamageHp(1, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		// Filling the charge starts the awakening, which Run plays through: cut-in, swap, log,
		// then the awakened skill.
		MGManager.BattleInfo.SetMaxChage(false);
		Run();
		Assert.Contains("cutin:RES_ID_IL_CUTIN", Effects);
		// The unit takes the awakened name and stats with full HP of 150, and its object is
		// renamed.
		Assert.Equal(new object[] { "L+", 150, 150, 45, "L+" }, new object[] { P(0).ITEM_NAME, P(0).HpMax, P(0).HpNow, P(0).ATK, P(0).Work.name });
		Assert.Equal(MGBattleLogManager.LOG_TYPE.AWAKE, MGManager.LogManager.BattleLogList[0].Type);
		// The awakened skill hits for 200% of 45 ATK = 90, which takes E from 500 to 410.
		Assert.Equal(new[] { "L+>:覚醒した", "L+>E:ダメージ(90)" }, Logs);
		Assert.Equal(1, MGManager.MasteryManager.CountDic[MGDef.MASTERY_DIV.AWAKE]);
		Assert.Equal(new[] { 50, 410, -1 }, new[] { P(0).ChargePoint, E(0).HpNow, MGManager.StageInfo.CameraMotion });

		// A dead unit does not awaken.
		MGManager.AddAction(new MGAction_Awake.Request(P(1)));
		Run();
		Assert.Equal(2, Logs.Count);
	}

	[Fact]
	public void AReserveTakesTheDeadUnitsSlotOrARandomFreeOneWhenThatSlotIsHeld()
	{
		// A sits in slot 3 with 10 HP and B in slot 0, and seed 7 drives the battle's random
		// source.
		var info = new API_battle_getBattleInfo.result { random_seed = 7, playerInfo = new List<API_common.charaInfo> { Unit("A", 3, hp: 10), Unit("B", 0) },
			playerReserveInfo = new List<API_common.charaInfo> { Unit("R1"), Unit("R2") }, enemyInfo = new List<API_common.charaInfo> { Unit("E") } };
		Start(info);
		P(0).DamageHp(10, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Run();
		MGChrParam r1 = P(2);
		// R1 is appended as the third field player and takes the dead A's slot 3.
		Assert.Equal(new object[] { "R1", 3, true }, new object[] { r1.ITEM_NAME, r1.FieldNumber, r1.Work.activeSelf });
		Assert.Equal(new[] { "R2" }, MGManager.BattleInfo.ReservePlayers.Select(p => p.ITEM_NAME));
		Assert.Equal(new[] { "R2" }, MGManager.Page.PlayerReserveIconList.Select(p => p.ITEM_NAME));
		Assert.Equal(new[] { "R1>:リザーブから参戦" }, Logs);
		Assert.Contains("R1:RES_ID_EF_ENTRY", Effects);

		// Slot 3 is now held by R1: R2 goes to a free slot picked by the shared random source.
		MGManager.AddAction(new MGAction_CharacterEntry.Request(P(0)));
		Run();
		// The free slots are 1 to 8 without 3, which R1 holds, and 0, which B holds. The pick
		// matches the first draw of a fresh Random(7), so the battle had drawn nothing before it.
		var free = new List<int> { 1, 2, 4, 5, 6, 7, 8 };
		Assert.Equal(free[new System.Random(7).Next(0, free.Count)], P(3).FieldNumber);
		Assert.Empty(MGManager.BattleInfo.ReservePlayers);

		// With no reserve left, the step ends without change.
		MGManager.AddAction(new MGAction_CharacterEntry.Request(P(0)));
		Run();
		// The field list stays at four (A, B, R1 and R2), with the dead A still counted.
		Assert.True(MGManager.IsActionIdle);
		Assert.Equal(4, MGManager.BattleInfo.FieldPlayers.Count);
	}

	[Fact]
	public void AReserveEnteringASlotWithADroppedItemPicksItUpAndGetsItsEffect()
	{
		// A seed whose first two picks among eight free slots agree, so the item lies where R2 enters.
		int seed = Enumerable.Range(0, 100).First(n => { var r = new System.Random(n); return r.Next(0, 8) == r.Next(0, 8); });
		Start(new API_battle_getBattleInfo.result { random_seed = seed, playerInfo = new List<API_common.charaInfo> { Unit("A", hp: 10) },
			playerReserveInfo = new List<API_common.charaInfo> { Unit("R1"), Unit("R2") }, enemyInfo = new List<API_common.charaInfo> { Unit("E") } });
		// R1 takes A's slot 0 without a draw, so the item drop and R2's entry use the first two
		// draws from the seeded source.
		P(0).DamageHp(10, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Run();
		MGManager.StageInfo.DropFieldItem(new API_battle_getBattleInfo.fieldItemInfo { ITEM_CODE = 30001 }, false);
		MGManager.AddAction(new MGAction_CharacterEntry.Request(P(0)));
		Run();
		// R1 keeps 100 while R2 gains 20 max HP from the item lying in its slot.
		Assert.Equal(new[] { 100, 120 }, new[] { P(1).HpMax, P(2).HpMax });
		Assert.Contains("R2:最大HP+20:RED", Texts);
	}
}
