/*
 * Defines a skill effect that, during the battle-start action, attaches a copy of itself to each
 * target chosen by AttachTargetFilter, and whose AffectParam sets the target filter to
 * RefarenceTargetCode. ParsedEffectMaster returns this namespace's Entity from GetEntityType. The
 * first constructor builds the effect for its owner, and the second builds the copy for one target
 * from an existing effect. ExecuteAction does nothing, and EndMode reports CONTINUES.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0032
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// Has no parameters of its own. The new target filter comes from the base member
	/// RefarenceTargetCode.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
		}

		//=============================================
		// 効果持続する：EndTiming引数で対応
		//=============================================
		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return MGDef.SKILL.ENDTIMING_MODE.CONTINUES; } }
		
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
			// 発動しない
			yield return 0;
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			// Targets are chosen from the given list by AttachTargetFilter relative to Owner; if
			// none match, no copies are attached but the wait below still runs.
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			// Each copy is built from this effect and handed to that target, so the target then
			// holds its own Entity.
			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2019" );
				// The sound is inside the loop, so three targets play it three times.
				MGManager.PlaySound( "RES_ID_SE_BATTLE_ABILITY_CHANGE", false );
				// バフ自体を付与させる
				prm.AddEntityCrone( new Entity( this, prm ) );
			}
			// Waits 0.4 seconds once after all targets, not once per target.
			yield return MGManager.WaitTime( 0.4f );
		}
		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		public override void AffectParam( MGSkillAffectedParam param )
		{
			// Overwrites the filter; it does not combine with an existing one.
			param.CHANGE_TARGET_FILTER = RefarenceTargetCode;
		}
		#endregion
	}
}
