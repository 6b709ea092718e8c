/*
 * Rewrites each target's total HP, attack and speed when executed. ExecuteAction seeds three
 * scratch fields from the target's totals and passes them by reference to getReferenceParam, using
 * the change mode read from the first parameter. It then writes the results straight back to the
 * target. Nothing is attached at battle start and AffectParam adds nothing, so the change lives
 * only in the target's totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0023
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private MGDef.SKILL.PARAM_CHANGE_DIV _changeDiv;
		private API_common.skillTargetInfo _referenceTargetInfo;

		/// <summary>
		/// Scratch values reused for each target inside ExecuteAction; the constructors neither set
		/// nor copy them.
		/// </summary>
		private int _atkParam;
		private int _spdParam;
		private int _hpParam;

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// Here the change mode comes from the first parameter, and its text must be an enum
			// member name or a number, or Enum.Parse throws.
			_changeDiv = ( MGDef.SKILL.PARAM_CHANGE_DIV )Enum.Parse( typeof( MGDef.SKILL.PARAM_CHANGE_DIV ), effBase.PARAM_1.ToString() );
			_referenceTargetInfo = effBase.REFERENCE_TARGET_INFO;
		}
		
		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_changeDiv = entity._changeDiv;
			_referenceTargetInfo = entity._referenceTargetInfo;
		}

		//=============================================
		// 効果パラメタ
		//=============================================
		public MGDef.SKILL.PARAM_CHANGE_DIV ChangeDiv { get { return _changeDiv; } }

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

			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2016" );
				// Seeded from this target before the reference call because the values are passed
				// by reference; otherwise the previous target's results would be fed in.
				_hpParam = prm.TOTAL_HP;
				_atkParam = prm.TOTAL_ATTACK;
				_spdParam = prm.TOTAL_SPEED;
				// リファレンスタグがあればリファレンスレンジを走査して自分の合計HP／ATK取得
				getReferenceParam( _changeDiv, _referenceTargetInfo,
													ref _hpParam,
													ref _atkParam,
													ref _spdParam );
				// Written directly into the target's totals; since AffectParam contributes
				// nothing, this assignment is the only place the change is applied.
				prm.TOTAL_HP = _hpParam;
				prm.TOTAL_ATTACK = _atkParam;
				prm.TOTAL_SPEED = _spdParam;
			}
			yield return MGManager.WaitTime( 0.4f );
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
            // Yields once and attaches nothing, so this effect acts only through ExecuteAction.
            yield return 0;
		}

		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		public override void AffectParam( MGSkillAffectedParam param )
		{
		}
		#endregion
	}
}
