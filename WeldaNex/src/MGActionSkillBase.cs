using UnityEngine;
using WeldaNex;

/// <summary>
/// スキルとして定義される行動
/// </summary>
public abstract class MGActionSkillBase : MGActionBase
{
}
