/*
 * This is a conditional buff. When executed, it adds ATK and SPD to each chosen target's totals,
 * but only while the owner's current HP is at or below _hpLimit and the start count is still
 * positive. The three values come from PARAM_1 to PARAM_3 and are copied unchanged into clones.
 * ExecuteAction runs its guards in a fixed order, and each guard exits before anything changes. A
 * successful pass decrements the count once. AffectAction and AffectParam do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0026
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// Raises the targets' ATK and SPD while the owner's HP is at or below _hpLimit, and only while
	/// the start count lasts.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _hpLimit;                           // 対象のHP未満の時に発動
		private int _atkParam;                            // 効果対象のATK
		private int _spParam;                            // 効果対象のSpeed

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// PARAM_1 is an HP threshold, not an amount. It is compared with the owner's HpNow in
			// ExecuteAction.
			_hpLimit = effBase.PARAM_1;
			_atkParam = effBase.PARAM_2;
			_spParam = effBase.PARAM_3;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			_hpLimit = entity._hpLimit;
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
		public int HpLimit { get { return _hpLimit; } }
		public int AtkParam { get { return _atkParam; } }
		public int SpParam { get { return _spParam; } }
		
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
			// 条件を満たしていなければ発動しない
			List<MGChrParam> targets = MGManager.BattleInfo.GetTargetList( AttachTargetFilter, Owner, targetList );
            // With nothing positive to add, the method exits before the HP check and does not use
            // up a count.
            if(_atkParam <= 0 && _spParam <= 0){
                yield break;
            }
			// Checks the owner's HP, not the targets'. HP exactly equal to _hpLimit still fires.
			if ( Owner.HpNow > _hpLimit ) {
				yield break;
			}
			// Each firing uses one count. Once the count is 0, the effect stays inactive.
			if ( getStartCount() <= 0 ) {
				yield break;
			}
			// A limit of 0 or less never fires. Like the earlier guards, this exit comes before
			// the count is decremented.
			if ( _hpLimit <= 0 ) {
				// 正常な設定値ではありませんが、ゼロ以下でぶつけてしまった場合意図しない状態になります。
				yield break;
			}
			// The count is decremented once after this loop, whatever the number of targets, even
			// when the list is empty.
			foreach ( var prm in targets ) {
				prm.playEffect( "RES_ID_EF2016" );
				// The text is built per target, and a newline is added only when an ATK line
				// already exists. Example: ATK 20 and SPD 15 give "ATK+20", a newline, then
				// "SPD+1.5".
				string text = string.Empty;
				if ( _atkParam > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					text += "ATK+" + _atkParam;
					// The bonus is added on every firing. Two firings with ATK 20 raise a total of
					// 100 to 140.
					prm.TOTAL_ATTACK += _atkParam;
				}
				if ( _spParam > 0 ) {
					if ( !string.IsNullOrEmpty( text ) ) {
						text += "\n";
					}
					text += "SPD+" + ( ( float )_spParam / 10 );
					prm.TOTAL_SPEED += _spParam;
				}
				// At least one line is always present here, because the guard above exits when
				// neither value is positive.
				prm.CreateText( text, MGObject_TextBase.TEXT_COLOR.RED );
				prm.playEffect( "RES_ID_EF2001" );
				MGManager.PlaySound( "RES_ID_SE_BATTLE_BUFF_ABILITYUP", false );
			}
			// 発動回数を減らす
			decrementStartCount();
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
		public override void AffectParam( MGSkillAffectedParam param )
		{
			
		}
		#endregion
	}
}
