/*
 * When executed, it overwrites each chosen target's HP, ATK and SPD totals with the configured
 * values. The values come from PARAM_1 to PARAM_3. They are copied unchanged into any clone and
 * exposed read-only through the three properties. EndMode is EXECUTE, and AffectAction and
 * AffectParam do nothing, so ExecuteAction is where the values take effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0025
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// Replaces the targets' totals with fixed values. Whatever was there before, buffs included,
	/// is lost.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _hpParam;                            // 効果対象のHP
		private int _atkParam;                            // 効果対象のATK
		private int _spParam;                            // 効果対象のSpeed

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// Values are kept as given, including zero or negative ones. They are filtered only
			// later, in ExecuteAction.
			_hpParam = effBase.PARAM_1;
			_atkParam = effBase.PARAM_2;
			_spParam = effBase.PARAM_3;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_hpParam = entity._hpParam;
			_atkParam = entity._atkParam;
			_spParam = entity._spParam;
		}

		//=============================================
		// 効果持続する：EndTiming引数で対応
		//=============================================
		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return MGDef.SKILL.ENDTIMING_MODE.EXECUTE; } }

		//=============================================
		// 効果パラメタ
		//=============================================
		public int HpParam { get { return _hpParam; } }     // 効果対象のHP
		public int AtkParam { get { return _atkParam; } }   // 効果対象のATTACK
		public int SpParam { get { return _spParam; } }     // 効果対象のSpeed
		
		//=============================================
		// 効果付与時
		//=============================================
		protected override string GetDetailTextDelivered()
		{
			return string.Empty;
		}
		
		//=============================================
		// 戦闘で任意のタイミングで発動するアクション
		//=============================================
		public override IEnumerator ExecuteAction( List<MGChrParam> targetList, int uniqId )
		{
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2016" );
				// Only positive values are written; a zero or negative value leaves that total
				// alone. Example: ATK 80 with a value of 50 becomes 50.
				if ( _atkParam > 0 ) {
					// This is an assignment, not an addition. Executing again with the same value
					// gives the same total, so repeated executions do not stack.
					prm.TOTAL_ATTACK = _atkParam;
				}
				if ( _spParam > 0 ) {
					prm.TOTAL_SPEED = _spParam;
				}
				if ( _hpParam > 0 ) {
					// A value below the current total lowers it. With a value of 200, an HP total
					// of 300 becomes 200.
					prm.TOTAL_HP = _hpParam;
				}
			}
			// The wait comes once, after all targets have been overwritten.
			yield return MGManager.WaitTime( 0.4f );
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			yield return 0;
		}

		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		/// <summary>
		/// Nothing is routed through the affected parameters, because ExecuteAction writes the
		/// totals itself.
		/// </summary>
		public override void AffectParam( MGSkillAffectedParam param )
		{
		}
		#endregion
	}
}
