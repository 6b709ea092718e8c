/*
 * Checks battle rules through the static Battle helpers: which units the target filters return,
 * and how parameter totals combine base values, attached effect clones and referenced sums. Each
 * test sets up a fight with Start, giving the P side's units first and the E side's second. It
 * then reads units by P or E index and compares them with expected names, numbers and texts.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Battle;

/// <summary>
/// The rules the effects and steps rest on: target filters and parameter sums.
/// </summary>
public class BattleRuleTests
{
	/// <summary>
	/// Keeps list order, so each assertion checks order as well as membership.
	/// </summary>
	static string[] Names(List<MGChrParam> list) { return list.Select(p => p.ITEM_NAME).ToArray(); }

	/// <summary>
	/// attr defaults to 0, which the last two cases use for "any attribute".
	/// </summary>
	static API_common.skillTargetInfo Target(int div, int attr = 0) { return new API_common.skillTargetInfo { TARGET_DIV = div, ATTRIBUTE = attr }; }

	[Fact]
	public void TargetFiltersPickBySideAndAttributeAmongTheLivingOfTheGivenList()
	{
		// B takes 100 damage, and every later expectation leaves B out, so filters skip units that
		// are not living.
		Start(new[] { Unit("A", attr: 1), Unit("B", 1, attr: 2) }, new[] { Unit("E", attr: 1), Unit("F", 1, attr: 2) });
		P(1).DamageHp(100, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		MGBattleInfo info = MGManager.BattleInfo;
		// A null target info yields an empty list.
		Assert.Empty(info.GetTargetList(null, P(0), null));
		// An empty given list still lets a self target return the caller.
		Assert.Equal(new[] { "A" }, Names(info.GetTargetList(Target(MGBattleInfo.TARGET_SELF), P(0), new List<MGChrParam>())));
		Assert.Equal(new[] { "A" }, Names(info.GetTargetList(Target(MGBattleInfo.TARGET_ALLY), P(0), null)));
		Assert.Equal(new[] { "E", "F" }, Names(info.GetTargetList(Target(MGBattleInfo.TARGET_ENEMY), P(0), null)));
		Assert.Equal(new[] { "A" }, Names(info.GetTargetList(Target(MGBattleInfo.TARGET_ENEMY), E(0), null)));
		// Attribute 1 picks A and E across both sides.
		Assert.Equal(new[] { "A", "E" }, Names(info.GetTargetList(Target(0, 1), P(0), null)));
		// A given list limits the pick to its members, here just F.
		Assert.Equal(new[] { "F" }, Names(info.GetTargetList(Target(0), P(0), new List<MGChrParam> { E(1) })));
	}

	[Fact]
	public void TotalsAreTheBasePlusEachAttachedEffectAndAnAssignedTotalHolds()
	{
		Start(new[] { Unit("A", atk: 20, effects: Eff(20, 10, 5)) }, new[] { Unit("E", effects: Eff(21, 0, 3, target: MGBattleInfo.TARGET_ENEMY)) });
		MGChrParam a = P(0);
		// 110 and 22 include A's own attached clone and the effect E aims at enemies.
		Assert.Equal(new[] { 110, 110, 22 }, new[] { a.HpMax, a.HpNow, a.ATK });
		a.TOTAL_ATTACK = 50;
		Skill.EntityBase buff = a.GetSelectEntity(MGDef.SKILL.SKILL_EFFECT_DIV.CODE0020_PARAM_UP).Single(a.IsCrone);
		a.RemoveEntityCrone(buff);
		// The assigned 50 is kept: removing the clone gives 45, not a value rebuilt from the base
		// of 20.
		Assert.Equal(new[] { 100, 100, 45 }, new[] { a.HpMax, a.HpNow, a.ATK });
		// The source effect on its owner adds nothing: only attached clones do.
		Assert.Single(a.EntityList);
	}

	[Fact]
	public void AReferenceReplacesTheChosenValueWithTheSumOverItsTargets()
	{
		var reference = new API_common.skillTargetInfo { TARGET_DIV = MGBattleInfo.TARGET_ALLY };
		Start(new[] { Unit("A", atk: 20, effects: Eff(20, 5, 1, 0, (int)MGDef.SKILL.PARAM_CHANGE_DIV.ATK, reference: reference)), Unit("B", 1, atk: 10) }, new[] { Unit("E", atk: 99) });
		// ATK 50 is A's 20 plus 30, the ATK summed over the allies A (20) and B (10). E's 99 is
		// left out because E is no ally, and the expected text shows the same +30.
		Assert.Equal(new[] { 105, 50 }, new[] { P(0).HpMax, P(0).ATK });
		Assert.Contains("A:最大HP+5\nATK+30:RED", Texts);
	}
}
