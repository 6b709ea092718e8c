/*
 * Holds the item code and sprite that the debug menu reads from this button.
 */
using UnityEngine;

/// <summary>
/// デバッグメニューのアイテムボタン（押すとそのアイテムをフィールドに落とす）
/// </summary>
public class UIObject_StageMakerItem : MonoBehaviour
{
	[SerializeField]
	UISprite _itemSprite;

	public int ItemCode { get; set; }

	public UISprite ItemSprite { get { return _itemSprite; } }
}
