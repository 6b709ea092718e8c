/*
 * Debug-menu cell that keeps a unit and labels it with its name and current and maximum HP, such
 * as "HP30/50".
 */
using UnityEngine;

/// <summary>
/// デバッグメニューのユニットボタン（押すとそのユニットのデバッグ画面）
/// </summary>
public class MGDebug_UnitCell : MonoBehaviour
{
	[SerializeField]
	UILabel _label;

	public MGChrParam Param { get; set; }

	public void SetLabelText(MGChrParam param)
	{
		Param = param;
		_label.text = string.Format("{0} HP{1}/{2}", param.ITEM_NAME, param.HpNow, param.HpMax);
	}
}
