/*
 * Replaces the number of attacks of each chosen target while the effect lasts. _atkCount comes
 * from PARAM_1 and is copied into every clone. AffectAction plays an effect and a sound for each
 * target chosen by AttachTargetFilter, then attaches a clone. The clone's AffectParam then sets
 * the count. EndMode is CONTINUES and ExecuteAction does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0031
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// While the clone is attached, it replaces the target's attack count with _atkCount.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _atkCount;								// 攻撃回数

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// The count is not range-checked. Zero or negative values are kept, and the only
			// difference they make in AffectAction is which visual effect plays.
			_atkCount = effBase.PARAM_1;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_atkCount = entity._atkCount;
		}

		//=============================================
		// 効果パラメタ
		//=============================================
		public int AtkCount { get { return _atkCount; } }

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
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );

			// A count above 0 picks RES_ID_EF2014, while 0 or less picks RES_ID_EF2015. For
			// example, a count of 0 shows the second effect.
			foreach ( var prm in targets ) {
				// 攻撃回数の値でエフェクトを切り替える
				prm.playEffect( ( _atkCount > 0 ) ? "RES_ID_EF2014" : "RES_ID_EF2015" );
				// The same sound plays whichever visual effect was chosen.
				MGManager.PlaySound( "RES_ID_SE_BATTLE_ABILITY_CHANGE_ATTACKOFNUMBER", false );
				// バフ自体を付与させる
				prm.AddEntityCrone( new Entity( this, prm ) );
			}
			yield return MGManager.WaitTime( 0.4f );
		}

		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		/// <summary>
		/// Each attached clone sets its own copied count. The result does not depend on the
		/// target's existing attack count.
		/// </summary>
		public override void AffectParam( MGSkillAffectedParam param )
		{
			// Sets the count rather than adding to it.
			param.ChangeAtkCount.set( _atkCount );
		}
		#endregion
	}
}
