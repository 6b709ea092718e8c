/*
 * Grants a lasting stat buff. The constructor reads HP, ATK and speed amounts plus a change mode
 * from the effect record. AffectAction resolves those amounts through getReferenceParam, shows the
 * gain on each target that has no buff resistance, and attaches a copy of this entity to that
 * target. The copy keeps the resolved amounts, and AffectParam adds them to the affected parameter
 * totals while the effect continues.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0020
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
			// The parameter is turned into text and parsed as the change mode, so that text must
			// be an enum member name or a number, or Enum.Parse throws.
			_changeDiv = ( MGDef.SKILL.PARAM_CHANGE_DIV )Enum.Parse( typeof( MGDef.SKILL.PARAM_CHANGE_DIV ), effBase.PARAM_4.ToString() );
			_referenceTargetInfo = effBase.REFERENCE_TARGET_INFO;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			// Copies every setting from the source entity, so the attached buff keeps the amounts
			// as AffectAction had already resolved them.
			_hpParam = entity._hpParam;
			_atkParam = entity._atkParam;
			_spParam = entity._spParam;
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
			// Only yields once; this buff acts through AffectAction and AffectParam.
			yield return 0;
			// 発動しない
		}

		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			// ターゲットの取得
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );
			// リファレンスタグがあればリファレンスレンジを走査して自分の合計HP／ATK取得
			getReferenceParam( _changeDiv, _referenceTargetInfo,
										ref _hpParam,
										ref _atkParam,
										ref _spParam );

			// スキルパラメタ３種類とも効果ゼロ以下は計算しないで終了
			if ( _hpParam <= 0 && _atkParam <= 0 && _spParam <= 0 ) {
				// The reference step writes back into the fields themselves, so every later use,
				// including the copies attached below, sees the resolved values. When none of the
				// three is positive, no target is touched.
				yield break;
			}

			foreach ( var prm in targets ) {
				// 対象にバフ無効がかかっていたら無効の旨表示
				List<Skill.EntityBase> regist =	prm.GetSelectEntity( MGDef.SKILL.SKILL_EFFECT_DIV.CODE0065_REGIST_BUFF );

				// A target holding any buff-resistance entity gets only the resistance text,
				// effect and sound, and is skipped without receiving the buff.
				if ( regist.Count > 0 ) {
					string registText = MGDef.SKILL.DetailText.getSkillDetailStrWard( MGDef.SKILL.SKILL_EFFECT_DIV.CODE0065_REGIST_BUFF );
					prm.CreateText( registText, MGObject_TextBase.TEXT_COLOR.WHITE );
					prm.playEffect( "RES_ID_EF2023" );
					MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_INVALID", false );
					continue;
				}

				// The popup lists only positive amounts, one per line; a newline is added only
				// when some text already comes before it.
				string text = string.Empty;
				// メッセージ作る
				if ( _hpParam > 0 ) {
					text += "最大HP+" + _hpParam;
				}
				if ( _atkParam > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					text += "ATK+" + _atkParam;
				}
				if ( _spParam > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					// Speed is shown divided by ten as a float, so a value of 15 displays as
					// SPD+1.5.
					text += "SPD+" + ( ( float )_spParam / 10 );
				}
				prm.CreateText( text, MGObject_TextBase.TEXT_COLOR.RED );
				prm.playEffect( "RES_ID_EF2001" );
				MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_ABILITYUP", false );
				// バフ自体を付与させる
				prm.AddEntityCrone( new Entity( this, prm ) );
			}
			// One 0.4 second wait follows the loop, even when every target resisted.
			yield return MGManager.WaitTime( 0.4f );
		}
		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		public override void AffectParam( MGSkillAffectedParam param )
		{
			// The amounts added here are the ones copied at attachment, that is, after the
			// reference step in AffectAction.
			param.HPPlus.add( _hpParam );
			param.AtkPlus.add( _atkParam );
			param.SpdPlus.add( _spParam );
		}
		#endregion
	}
}
