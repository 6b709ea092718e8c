/*
 * Applies a lasting stat debuff. AffectAction resolves the HP, ATK and speed amounts through
 * getReferenceParam. For each target without debuff resistance it shows the loss, clamps each
 * amount so that stat keeps at least 1, and attaches a copy of this entity. The _affect fields are
 * shared scratch state set per target just before the copy is made, so each copy carries the
 * values clamped for its own target, and AffectParam subtracts them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0021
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
		private int _atkParam;                            // 効果対象のATK
		private int _spParam;                            // 効果対象のSpeed
		private int _affectHP;							// 効果に影響を与えた後のHP
		private int _affectATK;							// 効果に影響を与えた後のATK
		private int _affectSPD;							// 効果に影響を与えた後のSP
		// HP/ATK参照用
		private MGDef.SKILL.PARAM_CHANGE_DIV _changeDiv;
		private API_common.skillTargetInfo _referenceTargetInfo;

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			_hpParam = effBase.PARAM_1;
			_atkParam = effBase.PARAM_2;
			_spParam = effBase.PARAM_3;
			// The parameter's text must be an enum member name or a number, or Enum.Parse throws.
			_changeDiv = ( MGDef.SKILL.PARAM_CHANGE_DIV )Enum.Parse( typeof( MGDef.SKILL.PARAM_CHANGE_DIV ), effBase.PARAM_4.ToString() );
			_referenceTargetInfo = effBase.REFERENCE_TARGET_INFO;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_hpParam = entity._hpParam;
			_atkParam = entity._atkParam;
			_spParam = entity._spParam;
			// The clamped _affect values must be copied too, because AffectParam on the copy
			// subtracts them rather than the raw amounts.
			_affectHP = entity._affectHP;
			_affectATK = entity._affectATK;
			_affectSPD = entity._affectSPD;
			_changeDiv = entity._changeDiv;
			_referenceTargetInfo = entity._referenceTargetInfo;
		}

		//=============================================
		// 効果パラメタ
		//=============================================
		public int HpParam { get { return _hpParam; } }
		public int AtkParam { get { return _atkParam; } }
		public int SpParam { get { return _spParam; } }
		public MGDef.SKILL.PARAM_CHANGE_DIV ChangeDiv { get { return _changeDiv; } }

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
			yield return 0;
			// 発動しない
		}
		
		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );
			getReferenceParam( _changeDiv, _referenceTargetInfo,
										ref _hpParam,
										ref _atkParam,
										ref _spParam );
			// すべてゼロ以下なら抜ける
			if ( _hpParam <= 0 && _atkParam <= 0 && _spParam <= 0 ) {
				// The reference step overwrites the raw amount fields in place; if none of them
				// ends up positive, no target is shown anything or debuffed.
				yield break;
			}
			// 対象がレジストしていたらレジスト表示とレジストエフェクト発動
			foreach ( var prm in targets ) {
				List<Skill.EntityBase> regist =
					prm.GetSelectEntity( MGDef.SKILL.SKILL_EFFECT_DIV.CODE0066_REGIST_DEBUFF );
				// A target holding any debuff-resistance entity gets only the resistance feedback
				// and is skipped.
				if ( regist.Count > 0 ) {
					string registText = MGDef.SKILL.DetailText.getSkillDetailStrWard( MGDef.SKILL.SKILL_EFFECT_DIV.CODE0066_REGIST_DEBUFF );
					prm.CreateText( registText, MGObject_TextBase.TEXT_COLOR.WHITE );
					prm.playEffect( "RES_ID_EF2020" );
					MGManager.PlaySound( "RES_ID_SE_BATTLE_ABILITY_RESISTANCE", false );
					continue;
				}
				// レジストしていなかったら変化幅取得
				_affectHP = _hpParam;
				_affectATK = _atkParam;
				_affectSPD = _spParam;
				// The popup is built from the unclamped amounts, so it can show a larger loss than
				// the one later applied.
				string text = string.Empty;
				if ( _affectHP > 0 ) {
					text += "最大HP-" + _affectHP ;
				}
				if ( _affectATK > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					text += "ATK-" + _affectATK;
				}
				if ( _affectSPD > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					// Speed is shown divided by ten as a float, so 25 appears as SPD-2.5.
					text += "SPD-" + ( ( float )_affectSPD / 10 );
				}
				prm.CreateText( text, MGObject_TextBase.TEXT_COLOR.BLUE );
				prm.playEffect( "RES_ID_EF2002" );
				MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_ABILITYDOWN", false );
				// ATK/HP/SPD が 0 以下にならないように調整する
				if ( prm.ATK == 1 ) {
					// A stat already at 1 cannot drop, so its amount becomes zero.
					_affectATK = 0;
				} else if ( _affectATK >= prm.ATK ) {
					// For example, with ATK 30 an amount of 50 becomes 29, which leaves ATK at 1,
					// while an amount of 10 stays 10.
					_affectATK = prm.ATK - 1;
				}
				if ( prm.SPD == 1 ) {
					_affectSPD = 0;
				} else if ( _affectSPD >= prm.SPD ) {
					_affectSPD = prm.SPD - 1;
				}
				if ( prm.HpMax == 1 ) {
					_affectHP = 0;
				} else if ( _affectHP >= prm.HpMax ) {
					// HP is clamped against maximum HP, matching the max-HP loss shown in the
					// popup.
					_affectHP = prm.HpMax - 1;
				}
				// A copy is attached only when some stat can actually drop; if all three clamped
				// amounts are zero, the target gets only the popup.
				if ( _affectATK != 0 || _affectHP != 0 || _affectSPD != 0 ) {
					prm.AddEntityCrone( new Entity( this, prm ) );
				}
			}
			yield return MGManager.WaitTime( 0.4f );
		}
		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		public override void AffectParam( MGSkillAffectedParam param )
		{
			// Subtracts the amounts that were clamped against this target's stats when the copy
			// was attached.
			param.HPPlus.add( -1 * _affectHP );
			param.AtkPlus.add( -1 * _affectATK );
			param.SpdPlus.add( -1 * _affectSPD );
		}
		#endregion
	}
}
