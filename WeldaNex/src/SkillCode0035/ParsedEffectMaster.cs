/*
 * Returns typeof(Entity) as this effect master's entity type.
 */
using System;

namespace SkillCode0035
{
	public class ParsedEffectMaster : Skill.ParsedEffectMaster
	{
		// Entity の型を取得する
		public override Type GetEntityType { get { return typeof(Entity); } }
	}
}
