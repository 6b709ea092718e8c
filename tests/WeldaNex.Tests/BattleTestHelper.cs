/*
 * Shared static state and builders for the battle tests. Eff and Unit make records shaped like
 * server data. Start saves them as the battle info and switches to the main game screen. Run steps
 * the engine and scans every object each frame to record floating texts, effect objects and
 * cut-ins. Texts, Effects and the seen set are static, so each Start clears them, and tests that
 * use them must not run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts a battle the way the game does (Competition_Data "BATTLEINFO" saved, then the battle screen) and runs
/// frames until no action is left, keeping every text and effect that appeared on a unit.
/// </summary>
public static class Battle
{
	public static readonly List<string> Texts = new List<string>();
	public static readonly List<string> Effects = new List<string>();
	/// <summary>
	/// This set holds the objects already recorded, so a label is taken once when first seen and a
	/// later change of its text is not recorded again.
	/// </summary>
	static readonly HashSet<object> seen = new HashSet<object>();

	/// <summary>
	/// TARGET_SELF is the default target, and attr fills the target's ATTRIBUTE.
	/// </summary>
	public static API_common.skillEffectInfo Eff(int div, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0, int target = MGBattleInfo.TARGET_SELF, int attr = 0, API_common.skillTargetInfo reference = null, int count = 0, int eternity = 0)
	{
		return new API_common.skillEffectInfo { SKILL_EFFECT_DIV = div, PARAM_1 = p1, PARAM_2 = p2, PARAM_3 = p3, PARAM_4 = p4, START_COUNT = count, ETERNITY_FLG = eternity,
			TARGET_INFO = new API_common.skillTargetInfo { TARGET_DIV = target, ATTRIBUTE = attr }, REFERENCE_TARGET_INFO = reference };
	}

	/// <summary>
	/// A unit defaults to 100 HP, 20 ATK, 10 SPD and cost 0, and FILE_PATH reuses the name.
	/// </summary>
	public static API_common.charaInfo Unit(string name, int field = 0, int hp = 100, int atk = 20, int spd = 10, int attr = 0, int cost = 0, params API_common.skillEffectInfo[] effects)
	{
		return new API_common.charaInfo { ITEM_NAME = name, FILE_PATH = name, FIELD_NUMBER = field, HP = hp, ATTACK = atk, SPEED = spd, ATTRIBUTE = attr, SKILL_COST_1 = cost, skillEffectList = effects.ToList() };
	}

	public static void Start(API_battle_getBattleInfo.result info, Action beforeStart = null)
	{
		EngineLoop.Reset();
		Texts.Clear(); Effects.Clear(); seen.Clear();
		var data = new Competition_Data();
		data.SetBattleType(Competition_Data.BattleType.PvP);
		data.BattleInfo = info;
		data.Save();
		MGBattleInfo before = MGManager.BattleInfo;
		WeldaNex.SAUISystemManager.setScreenChange("RES_ID_UISCREENMAINGAME");
		// Waits up to 3000 frames for the new screen to replace BattleInfo. beforeStart then runs
		// on the new battle, before Run plays its start steps.
		for (int i = 0; i < 3000 && MGManager.BattleInfo == before; i++) EngineLoop.Step();
		beforeStart?.Invoke();
		Run();
	}

	public static void Start(API_common.charaInfo[] players, API_common.charaInfo[] enemies, Action beforeStart = null)
	{
		Start(new API_battle_getBattleInfo.result { playerInfo = players.ToList(), enemyInfo = enemies.ToList() }, beforeStart);
	}

	public static void Run()
	{
		// Steps at least two frames, then keeps going until the page exists and no action is
		// queued. The 3000-frame cap stops a stuck step from hanging the test.
		for (int i = 0; i < 3000 && (i < 2 || MGManager.Page == null || !MGManager.IsActionIdle); i++)
		{
			EngineLoop.Step();
			// Includes inactive objects, so texts that have already hidden are still found.
			foreach (var t in EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<Transform>(true)))
			{
				var text = t.GetComponent<MGObject_TextBase>();
				// Each text is recorded as owner object name:label text:color.
				if (text != null && seen.Add(text)) Texts.Add(t.parent.name + ":" + t.GetComponent<UILabel>().text + ":" + text.Color);
				if (t.name.StartsWith("RES_ID_EF") && seen.Add(t)) Effects.Add(t.parent.name + ":" + t.name);
				var cutin = t.GetComponent<MGObject_AwakeCutin>();
				if (cutin != null && cutin.Texture != null && seen.Add(cutin)) Effects.Add("cutin:" + cutin.Texture.name);
			}
		}
	}

	public static MGChrParam P(int i) { return MGManager.BattleInfo.FieldPlayers[i]; }
	public static MGChrParam E(int i) { return MGManager.BattleInfo.Enemies[i]; }

	/// <summary>Fills the unit's charge to its skill cost, which runs its skill, and waits.</summary>
	public static void Act(MGChrParam prm)
	{
		// Adds the cost minus the current charge, which leaves the unit exactly full.
		prm.AddChagePoint(prm.SkillCost - prm.ChargePoint);
		Run();
	}

	/// <summary>
	/// Each log is formatted as owner&gt;target:text; a log without a target leaves that part
	/// empty, as in "L+&gt;:覚醒した".
	/// </summary>
	public static List<string> Logs { get { return MGManager.LogManager.BattleLogList.Select(l => l.Owner.ITEM_NAME + ">" + l.Target?.ITEM_NAME + ":" + l.Text).ToList(); } }

	/// <summary>An entity whose effect code is given, as a unit that holds a resist would carry.</summary>
	public class Holder : Skill.EntityBase
	{
		/// <summary>
		/// With empty actions, the holder only marks the unit with its effect code.
		/// </summary>
		public Holder(MGChrParam owner, int div) : base(owner, new API_common.skillEffectInfo { SKILL_EFFECT_DIV = div }) { }
		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return MGDef.SKILL.ENDTIMING_MODE.ALWAYS; } }
		protected override string GetDetailTextDelivered() { return string.Empty; }
		public override System.Collections.IEnumerator ExecuteAction(List<MGChrParam> targetList, int uniqId) { yield break; }
		public override System.Collections.IEnumerator AffectAction(List<MGChrParam> targetList, int uniqId) { yield break; }
	}

	/// <summary>
	/// Give adds a holder as a clone, the way a resist is attached.
	/// </summary>
	public static void Give(MGChrParam prm, int div) { prm.AddEntityCrone(new Holder(prm, div)); }
}
