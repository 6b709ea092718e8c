/*
 * Fills one battle-log row: the icon from the owner's image path, then the turn, owner name, an
 * arrow and target name when there is a target, and the log text.
 */
using UnityEngine;

/// <summary>
/// バトルログの一行（ターン・誰の・何が起きたか）
/// </summary>
public class MGObject_UIBattleLogIcon : MonoBehaviour
{
	[SerializeField]
	UISprite _iconSprite;
	[SerializeField]
	UILabel _label;

	public void SetLogData(MGBattleLogManager.BattleLog logData)
	{
		_iconSprite.spriteName = "RES_ID_" + logData.Owner.ChrImgPath;
		_label.text = string.Format("{0} {1}{2}:{3}", logData.Turn, logData.Owner.ITEM_NAME, logData.Target != null ? "→" + logData.Target.ITEM_NAME : string.Empty, logData.Text);
	}
}
