/*
 * Defines a skill effect that adds a fixed number of charge points, taken from PARAM_1.
 * AffectAction attaches a copy to each target chosen by AttachTargetFilter. ExecuteAction picks
 * targets by the same filter and adds the value to each. The copy constructor carries the value
 * over, so every copy adds the same amount. EndMode is ALWAYS when IsEternity is true and EXECUTE
 * otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0034
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// Adds charge points to the targets each time it is executed.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _chageValue;

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// Read once from PARAM_1 when the effect is built for its owner; no bounds are
			// applied, so a negative value goes to AddChagePoint as it is.
			_chageValue = effBase.PARAM_1;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			// The copy keeps the source's value: PARAM_1 of 5 gives 5 on every attached copy.
			_chageValue = entity._chageValue;
		}

		//=============================================
		// 効果持続する：EndTiming引数で対応
		//=============================================
		public override MGDef.SKILL.ENDTIMING_MODE EndMode { get { return ( IsEternity == true ) ? MGDef.SKILL.ENDTIMING_MODE.ALWAYS : MGDef.SKILL.ENDTIMING_MODE.EXECUTE; } }
		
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
			// Targets are chosen anew at each execution from the list passed in, not reused from
			// AffectAction.
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			foreach ( var prm in targets ) {
				// Added once per execution for every target.
				prm.AddChagePoint( _chageValue );
			}
			// Waits 0.4 seconds once per execution, even when no target was found.
			yield return MGManager.WaitTime( 0.4f );
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			// This loop adds no charge; it only attaches copies.
			foreach ( var prm in targets ) {
				// バフ自体を付与させる
				prm.AddEntityCrone( new Entity( this, prm ) );
			}
			yield return MGManager.WaitTime( 0.4f );
		}
	}
}
