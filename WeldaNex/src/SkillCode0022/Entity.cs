/*
 * Heals targets when executed. AffectAction attaches a copy of this entity to each target, with a
 * heal effect and sound. ExecuteAction restores HP by the first parameter on every target, logs
 * each heal, and credits the total healed on non-enemy targets as mastery points.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0022
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _hpParam;                            // 効果対象のHP

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			_hpParam = effBase.PARAM_1;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_hpParam = entity._hpParam;
		}

		//=============================================
		// 効果持続する：EndTiming引数で対応
		//=============================================
		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return MGDef.SKILL.ENDTIMING_MODE.EXECUTE; } }
		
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

			// Sums _hpParam for each non-enemy target rather than the HP actually restored; for
			// example, a heal of 100 on two allies and one enemy gives 200.
			int masteryValue = 0;
			// 全員か敵か味方かを問わず回復させる
			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2003" );
				MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_HEAL", false );
				prm.RecoveryHp( _hpParam );
				MGManager.LogManager.AddBattleLog( Owner, prm, string.Format( "回復({0})", _hpParam ), MGBattleLogManager.LOG_TYPE.ABILITY );
				// 味方を回復した分をマスタリ評価対象に加算する
				if ( prm.IsEnemy == false ) {
					masteryValue += _hpParam;
				}
			}
			// Mastery is credited once for the whole action, and only when at least one non-enemy
			// was healed.
			if ( masteryValue > 0 ) {
				MGManager.MasteryManager.AddMasteryPoint( MGDef.MASTERY_DIV.RECOVERY_HP, Competition_Data.BattleType.PvP, masteryValue );
			}
			// The 0.4 second wait runs even when the target list is empty.
			yield return MGManager.WaitTime( 0.4f );
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			// Every resolved target receives a copy, with no resistance check.
			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2003" );
				MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_HEAL", false );
				// バフ自体を付与させる
				prm.AddEntityCrone( new Entity( this, prm ) );
			}
			// Only yields once; the heal itself happens in ExecuteAction.
			yield return 0;
		}
	}
}
