/*
 * Looks up one effect record by ID by reading and parsing the whole JSON file on every call; Find
 * gives the first matching record, or null.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// スキルのマスタ（アプリデータ Resources/applidata/skillEffectInfo.json）
/// </summary>
public class SkillUtility
{
	/// <summary>
	/// 効果IDのレコード（毎回新しい複製．なければ null）
	/// </summary>
	public static API_common.skillEffectInfo getSkillEffectInfoFromApplidataDB(int effectId)
	{
		string json = File.ReadAllText(Path.Combine(Resources.Root, "applidata", "skillEffectInfo.json"));
		return JsonConvert.DeserializeObject<List<API_common.skillEffectInfo>>(json).Find(e => e.SKILL_EFFECT_ID == effectId);
	}
}
