/*
 * A capture item picker shown during battle. UIInit builds one carousel cell for each capture item
 * whose COUNT is above zero, and restores the last chosen position from the content root's stack
 * under "huntItemIndex". When a drag centres a new cell, DragItemObject records that item's code
 * in the turn input, stores the index on the stack and redraws the capture ratio text. The arrow
 * buttons step _itemIndex with wrap-around and centre the grid on that cell. UIOnDelete removes
 * the ratio text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// 捕獲確認ダイアログ
/// </summary>
public class UIPageMainGame_HuntDialog : UIAnimatorPageAppBase
{
	[SerializeField]
	GameObject _frame;
	[SerializeField]
	GameObject _noneText;
	[SerializeField]
	UIScrollView _scrollview;
	[SerializeField]
	UIGrid _grid;
	[SerializeField]
	UICenterOnChild _center;
	[SerializeField]
	UIButton _btCancel;
	[SerializeField]
	UIButton _btLeft;
	[SerializeField]
	UIButton _btRight;

	List<API_battle_getBattleInfo.captureItemInfo> _dataList = new List<API_battle_getBattleInfo.captureItemInfo>();
	List<MGObject_HuntItem> itemObjList = new List<MGObject_HuntItem>();
	MGObject_HuntItem _currentItem;

	int _itemIndex = 0;

#region API_CALLBACK

#endregion API_CALLBACK

		/// <summary>
		/// UI初期化時処理
		/// </summary>
		protected override IEnumerator UIInit()
	{
		_dataList = MGManager.BattleData.BattleInfo.captureItemInfo;
		foreach (var info in _dataList)
		{
			if(info.COUNT > 0)
			{
				GameObject gm = SACustomBehaviour.CreateWork(MGManager.PrefabManager.get<GameObject>("RES_ID_MGOBJECT_HUNTITEM"), _grid.transform);
				MGObject_HuntItem item = gm.GetComponent<MGObject_HuntItem>();
				item.SetItemData(info);
				itemObjList.Add(item);
			}
		}

		// With zero or one cell there is nothing to move to, so dragging and both arrow buttons
		// are turned off.
		if(itemObjList.Count <= 1)
		{
			_scrollview.enabled = false;
			_btLeft.gameObject.SetActive(false);
			_btRight.gameObject.SetActive(false);
		}

		_grid.repositionNow = gameObject.transform;

		yield return 0;
		if(itemObjList.Count > 0)
		{
			object stackObj = ContentRoot.Stack.get("huntItemIndex");
			// A missing stack entry gives 0. A stored index is used only if it is still inside the
			// list. For example, a stored 3 with only 2 cells falls back to cell 0.
			var stackIndex = stackObj == null ? 0 : (int)stackObj;

			if(itemObjList.Count > stackIndex)
			{
				_currentItem = itemObjList[stackIndex];
			}
			else
			{
				_currentItem = itemObjList[0];
			}
			_itemIndex = itemObjList.IndexOf(_currentItem);

			_center.CenterOn(_currentItem.gameObject.transform);

			MGManager.TurnInputData.SetHuntItemID(_currentItem.ItemData.ITEM_CODE);
			ContentRoot.Stack.set("huntItemIndex", itemObjList.IndexOf(_currentItem));
			// The centre callback is attached after the first centring. The starting item's code,
			// stack index and ratio text are set directly just above.
			_center.onCenter = new UICenterOnChild.OnCenterCallback(DragItemObject);

			MGManager.BattleInfo.CreateHuntRaitoText(_currentItem.ItemData.ITEM_EASE_CAUGHT);
		}
		else
		{
			// With no capturable items, the frame is hidden and the placeholder text is shown. The
			// arrow handlers also return early on an empty list.
			_frame.SetActive(false);
			_noneText.SetActive(true);
		}

		yield return 0;
	}

	/// <summary>
	/// 中央のアイテムが変わった時の処理
	/// </summary>
	/// <param name="gm">中央に来たアイテムオブジェクト</param>
	void DragItemObject(GameObject gm)
	{
		MGManager.PlaySound("RES_ID_SE_UI_WINDOW");

		_currentItem = gm.GetComponent<MGObject_HuntItem>();
		_itemIndex = itemObjList.IndexOf(_currentItem);
		MGManager.TurnInputData.SetHuntItemID(_currentItem.ItemData.ITEM_CODE);
		ContentRoot.Stack.set("huntItemIndex", itemObjList.IndexOf(_currentItem));

		MGManager.BattleInfo.CreateHuntRaitoText(_currentItem.ItemData.ITEM_EASE_CAUGHT);
	}

	/// <summary>
	/// Removes the ratio text that UIInit and DragItemObject create, before the base cleanup runs.
	/// </summary>
	protected override void UIOnDelete()
	{
		MGManager.BattleInfo.DeleteHuntRaitoText();

		base.UIOnDelete();
	}

	/// <summary>
	/// ボタンが押された時の処理
	/// </summary>
	/// <param name="btn">押されたボタン</param>
	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "btCancel":
					MGManager.Page.HuntCancel();
					break;
			case "btAllowRight":
					{
						if(itemObjList.Count == 0) return;
						MGManager.PlaySound("RES_ID_SE_UI_WINDOW");
						// Wraps forward. For example, with 3 cells, index 2 goes to 0.
						if (this._itemIndex == itemObjList.Count - 1)
						{
							this._itemIndex = 0;
						}
						else
						{
							this._itemIndex++;
						}

						// _itemIndex is synced in DragItemObject, so after a drag the arrows step
						// from the centred item.
						this._center.CenterOn(this.itemObjList[this._itemIndex].gameObject.transform);
					}
					break;
			case "btAllowLeft":
					{
						if(itemObjList.Count == 0) return;
						MGManager.PlaySound("RES_ID_SE_UI_WINDOW");
						// Wraps backward: index 0 goes to the last cell, Count - 1.
						if (this._itemIndex == 0)
						{
							this._itemIndex = itemObjList.Count - 1;
						}
						else
						{
							this._itemIndex--;
						}
						this._center.CenterOn(this.itemObjList[this._itemIndex].gameObject.transform);
					}
					break;
		}
	}

	/// <summary>
	/// Removes cells whose ItemCount is zero or less. They are gathered into a separate list first
	/// so itemObjList is not changed while it is being looped over. Their objects are then
	/// destroyed and the grid is told to lay out again. If every cell is removed, the clamp gives
	/// Math.Max(0, Math.Min(i, -1)), which is 0.
	/// </summary>
	public void UpdateItemList()
	{
		List<MGObject_HuntItem> deleteList = new List<MGObject_HuntItem>();
		foreach (var obj in itemObjList)
		{
			if(obj.ItemCount <= 0)
			{
				deleteList.Add(obj);
			}
		}

		foreach (var item in deleteList)
		{
			itemObjList.Remove(item);
			Destroy(item.gameObject);
		}
		// 矢印の位置が減ったリストの外に出ないようにする
		_itemIndex = Math.Max(0, Math.Min(_itemIndex, itemObjList.Count - 1));

		_grid.repositionNow = true;
	}

	/// <summary>
	/// Gナビの設定
	/// </summary>
	protected override void GNaviSetting()
	{
	}
	}
