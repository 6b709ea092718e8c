/*
 * Each test starts a battle through the Battle helper with units that carry one skill effect code,
 * makes a unit act by filling its charge, and then checks stats, clones, floating texts, effect
 * objects and log lines. Units default to 100 HP, 20 ATK and 10 SPD unless given, and most
 * expected numbers come from these. Resists are put on with Give in the beforeStart hook, so they
 * are in place before the start step runs.
 */
using Xunit;
using static Battle;

/// <summary>
/// One test per skill effect, through a battle as MGManager builds and starts it.
/// </summary>
public class BattleSkillTests
{
	/// <summary>
	/// Target kinds for Eff are seen from the effect's owner, so ENEMY on an enemy unit's effect
	/// lands on the players.
	/// </summary>
	const int ALLY = MGBattleInfo.TARGET_ALLY, ENEMY = MGBattleInfo.TARGET_ENEMY;

	[Fact]
	public void Code0020BuffsAtBattleStartIsResistedAndAddsEvenANegativeValue()
	{
		// C gets a resist holder of code 65 before the start step, so C refuses the buff. B, at 50
		// max HP, shows that the buff adds 10 rather than setting a value.
		Start(new[] { Unit("A", 0, effects: Eff(20, 10, 5, 15, target: ALLY)), Unit("B", 1, hp: 50), Unit("C", 2) }, new[] { Unit("E") },
			() => Give(MGManager.BattleInfo.FieldPlayers[2], 65));
		// SPD param 15 turns 10 into 25 while the text shows +1.5, so speed text is the stored
		// value divided by ten.
		Assert.Equal(new[] { 110, 110, 25, 25 }, new[] { P(0).TOTAL_HP, P(0).HpNow, P(0).ATK, P(0).SPD });
		Assert.Equal(new[] { 60, 60 }, new[] { P(1).HpMax, P(1).HpNow });
		Assert.Contains("A:最大HP+10\nATK+5\nSPD+1.5:RED", Texts);
		Assert.Contains("C:バフ無効:WHITE", Texts);
		Assert.Contains("C:RES_ID_EF2023", Effects);
		// C keeps its base 100 and 20, and the enemy keeps its 100, because an ALLY target stays
		// on the owner's side.
		Assert.Equal(new[] { 100, 20 }, new[] { P(2).HpMax, P(2).ATK });
		Assert.Equal(100, E(0).HpMax);

		// Only one positive value is needed to pass the early exit; the negative one is added too.
		Start(new[] { Unit("A", effects: Eff(20, 10, -5)) }, new[] { Unit("E") });
		Assert.Equal(new[] { 110, 15 }, new[] { P(0).HpMax, P(0).ATK });
		Assert.Contains("A:最大HP+10:RED", Texts);
		// With no positive value the effect leaves early: no text and no clone on A.
		Start(new[] { Unit("A", effects: Eff(20, 0, -5)) }, new[] { Unit("E") });
		Assert.Empty(Texts);
		Assert.Empty(P(0).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0020_PARAM_UP).FindAll(P(0).IsCrone));
	}

	[Fact]
	public void Code0021DebuffShowsTheAskedAmountButKeepsEveryStatAtLeastOne()
	{
		// The debuff sits on enemy O with target ENEMY, so it lands on the players, and R holds
		// resist 66.
		Start(new[] { Unit("A"), Unit("R", 1), Unit("W", 2, hp: 1, atk: 1, spd: 1) }, new[] { Unit("O", effects: Eff(21, 10, 50, 5, target: ENEMY)) },
			() => Give(MGManager.BattleInfo.FieldPlayers[1], 66));
		Assert.Contains("A:最大HP-10\nATK-50\nSPD-0.5:BLUE", Texts);
		// ATK 20 minus 50 stops at 1 and SPD 10 minus 5 gives 5, while the text still says -50 and
		// -0.5.
		Assert.Equal(new[] { 90, 90, 1, 5 }, new[] { P(0).HpMax, P(0).HpNow, P(0).ATK, P(0).SPD });
		Assert.Contains("R:デバフ無効:WHITE", Texts);
		Assert.Equal(100, P(1).HpMax);
		// A target at 1 in all three gets the text but no clone.
		Assert.Contains("W:最大HP-10\nATK-50\nSPD-0.5:BLUE", Texts);
		Assert.Empty(P(2).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0021_PARAM_DOWN));
		Assert.Equal(100, E(0).HpMax);
	}

	[Fact]
	public void Code0022HealsOnExecuteLogsAndCountsMasteryOnlyForAllies()
	{
		// Every unit has cost 10 so Act can fire its skill; A's ALLY heal also puts a clone on B
		// at the start.
		Start(new[] { Unit("A", cost: 10, effects: Eff(22, 20, target: ALLY)), Unit("B", 1, cost: 10) }, new[] { Unit("E", cost: 10, effects: Eff(22, 20, target: ALLY)) });
		Assert.Contains("B:RES_ID_EF2003", Effects);
		Assert.Single(P(1).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0022_RECOVERY_HP));

		// The enemy heals itself; the log records it, but no mastery point is added for an enemy's
		// heal.
		E(0).DamageHp(50, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Act(E(0));
		Assert.Contains("E>E:回復(20)", Logs);
		Assert.Empty(MGManager.MasteryManager.PointDic);

		P(0).DamageHp(30, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		P(1).DamageHp(60, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		// A's own effect and the clone on A both heal A's side; the clone is used up.
		Act(P(0));
		// Each ally is healed twice by 20: B goes from 40 to 60 to 80, and A from 70 to 90 to 100,
		// with the second heal capped.
		Assert.Equal(new[] { 100, 80 }, new[] { P(0).HpNow, P(1).HpNow });
		// 80 is four heals of 20, so mastery counts the amount asked and not the 10 that A could
		// still take.
		Assert.Equal(80, MGManager.MasteryManager.PointDic[MGDef.MASTERY_DIV.RECOVERY_HP]);
		Assert.Single(P(0).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0022_RECOVERY_HP));
		// B's clone heals B when B acts and is then removed.
		Act(P(1));
		Assert.Equal(100, P(1).HpNow);
		Assert.Empty(P(1).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0022_RECOVERY_HP));
	}

	[Fact]
	public void Code0023SetsTotalsToTheReferenceSum()
	{
		var reference = new API_common.skillTargetInfo { TARGET_DIV = ALLY, ATTRIBUTE = 1 };
		// Only allies of attribute 1 are summed, giving X 30 + Y 15 = 45. G (attribute 0) and Z
		// (attribute 2) are left out, and HP and SPD keep their totals.
		Start(new[] { Unit("G", atk: 10, cost: 10, effects: Eff(23, (int)MGDef.SKILL.PARAM_CHANGE_DIV.ATK, reference: reference)), Unit("X", 1, atk: 30, attr: 1), Unit("Y", 2, atk: 15, attr: 1), Unit("Z", 3, atk: 99, attr: 2) }, new[] { Unit("E", attr: 1) });
		Act(P(0));
		Assert.Equal(new[] { 45, 100, 10 }, new[] { P(0).TOTAL_ATTACK, P(0).TOTAL_HP, P(0).TOTAL_SPEED });
		Assert.Contains("G:RES_ID_EF2016", Effects);
	}

	[Fact]
	public void Code0024AddsOnlyPositiveValuesEachExecution()
	{
		// Each of the two actions adds 5 HP and 7 SPD and skips the -3, so B ends at 110, 20 and
		// 24. HpNow stays 100 because only the total grows.
		Start(new[] { Unit("G", cost: 10, effects: Eff(24, 5, -3, 7, target: ALLY)), Unit("B", 1) }, new[] { Unit("E") });
		Act(P(0));
		Act(P(0));
		Assert.Equal(new[] { 110, 20, 24, 100 }, new[] { P(1).TOTAL_HP, P(1).TOTAL_ATTACK, P(1).TOTAL_SPEED, P(1).HpNow });
		Assert.Equal(100, E(0).TOTAL_HP);
	}

	[Fact]
	public void Code0025ReplacesTotalsBuffIncludedWithPositiveValues()
	{
		// The start buff raises ATK to 30 first. Code 25 then sets ATK to 50 and SPD to 30 without
		// regard to that 30, and its zero HP value leaves HP at 100.
		Start(new[] { Unit("G", cost: 10, effects: new[] { Eff(20, 0, 10), Eff(25, 0, 50, 30) }) }, new[] { Unit("E") });
		Assert.Equal(30, P(0).ATK);
		Act(P(0));
		Assert.Equal(new[] { 100, 50, 30 }, new[] { P(0).TOTAL_HP, P(0).TOTAL_ATTACK, P(0).TOTAL_SPEED });
	}

	[Fact]
	public void Code0026FiresOnceOnlyWhenTheOwnersHpIsAtTheLimit()
	{
		// At 100 HP the first action changes nothing. After 60 damage, HP is 40, the value in
		// PARAM_1, and the next action adds 10 ATK and 5 SPD (shown as +0.5).
		Start(new[] { Unit("G", cost: 10, effects: Eff(26, 40, 10, 5, count: 1)) }, new[] { Unit("E") });
		Act(P(0));
		Assert.Equal(20, P(0).ATK);
		P(0).DamageHp(60, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Act(P(0));
		Assert.Equal(new[] { 30, 15 }, new[] { P(0).TOTAL_ATTACK, P(0).TOTAL_SPEED });
		Assert.Contains("G:ATK+10\nSPD+0.5:RED", Texts);
		// A third action adds nothing more, so the effect does not fire a second time.
		Act(P(0));
		Assert.Equal(30, P(0).ATK);

		// Starting at 10 HP with a zero ATK value and a negative SPD value, the action leaves SPD
		// at 10.
		Start(new[] { Unit("G", hp: 10, cost: 10, effects: Eff(26, 40, 0, -5, count: 1)) }, new[] { Unit("E") });
		Act(P(0));
		Assert.Equal(10, P(0).SPD);
	}

	[Fact]
	public void Code0030And0031AttachToTargetsSetTheirMoveTypeAndTheAttackCountSetsHowOftenDamageHits()
	{
		// B gets the FLY move type from A's ALLY effect while the enemy keeps NORMAL. A's attack
		// count of 2 applies to A alone.
		Start(new[] { Unit("A", cost: 10, effects: new[] { Eff(30, (int)MGDef.MOVE_TYPE.FLY, target: ALLY), Eff(31, 2), Eff(35, 100, target: ENEMY) }), Unit("B", 1) }, new[] { Unit("E") });
		Assert.Contains("B:RES_ID_EF2020", Effects);
		Assert.Single(P(1).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0030_MOVE_TYPE));
		Assert.Empty(E(0).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0030_MOVE_TYPE));
		Assert.Contains("A:RES_ID_EF2014", Effects);
		Assert.Equal(new[] { 2, 1 }, new[] { P(0).AtkCount, P(1).AtkCount });
		Assert.Equal(new[] { MGDef.MOVE_TYPE.FLY, MGDef.MOVE_TYPE.NORMAL }, new[] { P(1).GetAffectedParam().CHANGE_MOVE_TYPE, E(0).GetAffectedParam().CHANGE_MOVE_TYPE });
		Act(P(0));
		// Two hits of 20 (ATK 20 at PARAM 100) take E from 100 to 60.
		Assert.Equal(60, E(0).HpNow);

		// Attack count 0 shows its own effect object, EF2015 in place of EF2014.
		Start(new[] { Unit("A", cost: 10, effects: new[] { Eff(31, 0), Eff(35, 100, target: ENEMY) }) }, new[] { Unit("E") });
		Assert.Contains("A:RES_ID_EF2015", Effects);
		Act(P(0));
		// The skill ran (its charge is spent) but hit no time.
		Assert.Equal(new[] { 0, 100 }, new[] { P(0).ChargePoint, E(0).HpNow });
	}

	[Fact]
	public void Code0032ChangesTheSkillTargetsAndCode0033GuardsAgainstAttributes()
	{
		var reference = new API_common.skillTargetInfo { TARGET_DIV = ENEMY, ATTRIBUTE = 2 };
		// The reference info narrows A's targets to enemies of attribute 2, which are E1 and E3;
		// E2, with attribute 3, is left out.
		Start(new[] { Unit("A", attr: 1, cost: 10, effects: new[] { Eff(32, reference: reference), Eff(35, 100, target: ENEMY) }) },
			new[] { Unit("E1", attr: 2), Unit("E2", 1, attr: 3), Unit("E3", 2, attr: 2, effects: Eff(33)) });
		Assert.Contains("A:RES_ID_EF2019", Effects);
		Act(P(0));
		// E1 takes 40, twice the base 20, from A's attribute 1 against attribute 2. E3 has the
		// same attribute, but its code 0033 guard cuts the hit to 20.
		Assert.Equal(new[] { 60, 100, 80 }, new[] { E(0).HpNow, E(1).HpNow, E(2).HpNow });
		Assert.Contains("E1:40:RED", Texts);
	}

	[Fact]
	public void Code0034AddsChargeAndItsCloneStaysOnlyWhenEternal()
	{
		// A's own effect and its clone each add 20 to both allies after A's charge was spent, so
		// both end at 40.
		Start(new[] { Unit("A", cost: 50, effects: Eff(34, 20, target: ALLY)), Unit("B", 1, cost: 100) }, new[] { Unit("E") });
		Act(P(0));
		Assert.Equal(new[] { 40, 40 }, new[] { P(0).ChargePoint, P(1).ChargePoint });
		// A keeps one entity, because the clone without the eternity flag is dropped once used.
		Assert.Single(P(0).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0034_CHARGE_ADD));
		Assert.Equal(0, E(0).ChargePoint);

		// With ETERNITY_FLG 1 the clone stays, which leaves two entities on A.
		Start(new[] { Unit("A", cost: 50, effects: Eff(34, 20, eternity: 1)) }, new[] { Unit("E") });
		Act(P(0));
		Assert.Equal(2, P(0).GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0034_CHARGE_ADD).Count);
	}

	[Fact]
	public void Code0035DamagesByAttackAndAttributeAndKillsAndLogsNoDamageToAStonedTarget()
	{
		// A's hit is 50% of 30 ATK = 15. Attribute 2 against 1 brings E's damage down to 7, K with
		// 5 HP dies, and S carries a stone status built from master record 20007.
		Start(new[] { Unit("A", atk: 30, attr: 2, cost: 10, effects: Eff(35, 50, target: ENEMY)) }, new[] { Unit("E", attr: 1), Unit("K", 1, hp: 5), Unit("S", 2) });
		E(2).AddStatusErrorClone(new StatusError0007.Entity(E(2), SkillUtility.getSkillEffectInfoFromApplidataDB(20007)));
		Act(P(0));
		Assert.Equal(new[] { 93, 100 }, new[] { E(0).HpNow, E(2).HpNow });
		Assert.Contains("E:7:BLUE", Texts);
		Assert.Contains("A>E:ダメージ(7)", Logs);
		// The stoned target takes no damage and gets no log line.
		Assert.DoesNotContain(Logs, l => l.StartsWith("A>S:"));
		Assert.True(E(1).IsDead);
		// The dead unit's object is deactivated, and A's charge is spent.
		Assert.False(E(1).Work.activeSelf);
		Assert.Equal(0, P(0).ChargePoint);
	}
}
