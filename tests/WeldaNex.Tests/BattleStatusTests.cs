/*
 * Each test builds a one-on-one battle with StartWith, puts one status error on unit U as a clone
 * built from its master record, and checks the blue status text. It then makes U act to see the
 * effect on U and on U's 20-damage hit against E. Make creates the status entity by reflection, so
 * every status type used here needs a constructor that takes the unit and the effect info.
 */
using Xunit;
using static Battle;

/// <summary>
/// One test per status effect: put on as the unit debug page does, felt when the unit acts.
/// </summary>
public class BattleStatusTests
{
	/// <summary>
	/// U is the first field player of whichever battle was started last.
	/// </summary>
	static MGChrParam U { get { return P(0); } }

	/// <summary>A battle whose unit U hits E for 20 when it acts, with the status effect of master record id on U.</summary>
	static void StartWith<T>(int id) where T : Skill.StatusErrorBase
	{
		Start(new[] { Unit("U", cost: 10, effects: Eff(35, 100, target: MGBattleInfo.TARGET_ENEMY)) }, new[] { Unit("E") });
		U.AddStatusErrorClone(Make<T>(U, id));
		Run();
		// The last digit of the record id picks the status code whose word the text shows; for
		// example, 20007 gives code 7.
		Assert.Contains("U:" + MGDef.SKILL.DetailText.getStatusErrorStrWard((MGDef.SKILL.STATUSERROR_CODE)(id % 10)) + ":BLUE", Texts);
	}

	static T Make<T>(MGChrParam u, int id) where T : Skill.StatusErrorBase
	{
		return (T)System.Activator.CreateInstance(typeof(T), u, SkillUtility.getSkillEffectInfoFromApplidataDB(id));
	}

	[Fact]
	public void PoisonDamagesTheUnitEachActionAndItStillAttacks()
	{
		StartWith<StatusError0001.Entity>(20001);
		Act(U);
		// Poison takes 10 from U, and U's attack still lands for 20.
		Assert.Equal(new[] { 90, 80 }, new[] { U.HpNow, E(0).HpNow });
		Assert.Contains("U>U:毒(10)", Logs);
	}

	[Fact]
	public void BurnDamagesAShareOfMaxHpEachAction()
	{
		StartWith<StatusError0003.Entity>(20003);
		Act(U);
		Act(U);
		// Each of the two actions costs U 20, a share of its 100 max HP, while both attacks land.
		Assert.Equal(new[] { 60, 60 }, new[] { U.HpNow, E(0).HpNow });
	}

	[Fact]
	public void NoAttackSetsTheAttackCountToZero()
	{
		StartWith<StatusError0004.Entity>(20004);
		Act(U);
		Assert.Equal(0, U.AtkCount);
		Assert.Equal(100, E(0).HpNow);
	}

	[Fact]
	public void NoMoveLocksItsCountOfActionsThenWearsOff()
	{
		StartWith<StatusError0005.Entity>(20005);
		Act(U);
		// Two actions are locked; the status then leaves the list, and the third action attacks.
		Act(U);
		Assert.Equal(100, E(0).HpNow);
		Assert.Empty(U.StatusErrorList);
		Act(U);
		Assert.Equal(80, E(0).HpNow);
	}

	[Fact]
	public void SleepLocksUntilTheUnitIsDamaged()
	{
		StartWith<StatusError0006.Entity>(20006);
		Act(U);
		Assert.Equal(100, E(0).HpNow);
		// Any damage, here a single point, wakes the unit.
		U.DamageHp(1, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Act(U);
		Assert.Equal(80, E(0).HpNow);
	}

	[Fact]
	public void StoneLocksAndBlocksDamageUntilCleared()
	{
		StartWith<StatusError0007.Entity>(20007);
		// The 50 damage is blocked while U is stoned, so HpNow stays at 100.
		U.DamageHp(50, MGDef.ATTRIBUTE_IMPACT.NORMAL);
		Act(U);
		Assert.Equal(new[] { 100, 100 }, new[] { U.HpNow, E(0).HpNow });
		U.deleteStatusError(MGDef.SKILL.STATUSERROR_CODE.STONE);
		Act(U);
		Assert.Equal(80, E(0).HpNow);
	}

	[Fact]
	public void SlowLowersSpeedWhileOnAndClearAllRemovesIt()
	{
		StartWith<StatusError0008.Entity>(20008);
		U.AddStatusErrorClone(Make<StatusError0001.Entity>(U, 20001));
		Assert.Equal(5, U.SPD);
		// Code NONE clears every status, both the slow and the poison, and SPD returns to 10.
		U.deleteStatusError(MGDef.SKILL.STATUSERROR_CODE.NONE);
		Assert.Equal(10, U.SPD);
		Assert.Empty(U.StatusErrorList);
	}
}
