/*
 * Shows one capture item. The icon sprite name comes from the item code, so code 12 gives
 * RES_ID_I12_ICON, and the label shows x followed by the count.
 */
using UnityEngine;

/// <summary>
/// 捕獲ダイアログのアイテム（アイコンと残り個数）
/// </summary>
public class MGObject_HuntItem : MonoBehaviour
{
	[SerializeField]
	UISprite _itemSprite;
	[SerializeField]
	UILabel _countLabel;

	public API_battle_getBattleInfo.captureItemInfo ItemData { get; private set; }

	public int ItemCount { get { return ItemData.COUNT; } }

	public void SetItemData(API_battle_getBattleInfo.captureItemInfo info)
	{
		ItemData = info;
		_itemSprite.spriteName = "RES_ID_I" + info.ITEM_CODE + "_ICON";
		_countLabel.text = "x" + info.COUNT;
	}
}
