/*
 * Defines a skill effect with no behaviour of its own. ParsedEffectMaster returns this Entity
 * type, and both constructors only pass their arguments to the base. ExecuteAction and
 * AffectAction each yield once and change nothing, and AffectParam leaves the parameters as they
 * are. AffectAction attaches no copies to other characters, unlike effects that call
 * AddEntityCrone. EndMode reports CONTINUES.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkillCode0033
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}

	/// <summary>
	/// Stores no values and does nothing when executed or affected. Only its presence on a
	/// character has meaning.
	/// </summary>
	public class Entity : Skill.EntityBase
	{
		//=============================================
		// 初期化（服用時や装備時）
		//=============================================
		public Entity( MGChrParam owner, API_common.skillEffectInfo effBase ) : base( owner, effBase )
		{
			// 効果設定なし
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
			// No detail wording is given for this effect.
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
			// 作動しない
			yield return 0;
		}
		
		#region "効果付与後のキャラ・クエストパラメタに影響を与えるアクション"
		/// <summary>
		/// The body is empty, so holding this effect changes no affected parameter.
		/// </summary>
		public override void AffectParam( MGSkillAffectedParam param )
		{
		}
		#endregion
	}
}
