/*
 * Defines a damage skill effect. ExecuteAction picks its targets once, then repeats a round
 * Owner.AtkCount times. In each round it works out the attribute matchup and the damage separately
 * for every target and plays the attribute sound. A battle log entry is added only when DamageHp
 * returns true. AffectAction attaches nothing, and EndMode reports EXECUTE.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0035
{
	/// <summary>
	/// ダメージ（MGDef.SKILL.SKILL_EFFECT_DIV.CODE0035_DAMAGE）．発動するたびに対象へ ATK の PARAM_1 % の
	/// ダメージを攻撃回数分与える．属性で有利なら 2 倍、不利なら半分
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		// メンバ変数群
		private int _rate;								// ATK に対する割合（%）

		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			_rate = effBase.PARAM_1;
		}

		//=============================================
		// スキル影響効果．付与し，影響を受ける時の生成．
		//=============================================
		public Entity( Entity entity, MGChrParam affectOwner ) : base( entity, affectOwner )
		{
			// Copied unchanged, so a copy deals the same percentage as its source.
			_rate = entity._rate;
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

			// Targets stay fixed for all rounds; if AtkCount is 0 or less, no damage is dealt and
			// no wait happens.
			for ( int i = 0; i < Owner.AtkCount; i++ ) {
				foreach ( var prm in targets ) {
					// The matchup is checked per target in every round.
					MGDef.ATTRIBUTE_IMPACT impact = MGChrParam.CheckCompatibility( Owner, prm );
					// Integer math truncates: ATK 250 at 40 gives 10000 / 100 = 100, and ATK 99 at
					// 1 gives 0. The product is formed in int before the division.
					int damage = Owner.ATK * _rate / 100;
					if ( impact == MGDef.ATTRIBUTE_IMPACT.STRONG ) {
						// Doubles the truncated value: 100 becomes 200.
						damage *= 2;
					} else if ( impact == MGDef.ATTRIBUTE_IMPACT.WEAK ) {
						// Halves with truncation: 101 becomes 50.
						damage /= 2;
					}
					MGActionBase.PlayAttributeSound( Owner, prm );
					// The sound above plays for every hit, but the log line is written only when
					// DamageHp returns true.
					if ( prm.DamageHp( damage, impact ) ) {
						MGManager.LogManager.AddBattleLog( Owner, prm, string.Format( "ダメージ({0})", damage ), MGBattleLogManager.LOG_TYPE.DAMAGE );
					}
				}
				// One wait per round, after all targets are hit, so an AtkCount of 3 gives three
				// waits.
				yield return MGManager.WaitTime( 0.4f );
			}
		}

		//=============================================
		// 戦闘開始時に発動するアクション
		//=============================================
		public override IEnumerator AffectAction( List<MGChrParam> targetList, int uniqId )
		{
			yield return 0;
		}
	}
}
