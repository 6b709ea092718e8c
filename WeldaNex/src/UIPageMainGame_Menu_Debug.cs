/*
 * A debug battle menu with three panels (game, unit and item). A panel is shown by making it
 * active and the other two inactive. UIInit asks the page Loader for the item cell prefab and each
 * field item's icon, and waits until loading ends. It then builds one player cell and one enemy
 * cell per field item before filling the unit cells. Game-panel buttons write straight into battle
 * state. Unit and item cells are recognised by a substring of their name rather than by a switch
 * case.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// メニュー画面(for Debug)ボタンハンドル
/// </summary>
public class UIPageMainGame_Menu_Debug : UIAnimatorPageAppBase
{
	[SerializeField] UILabel _isNoDamageLabel = null;

	[SerializeField]
	GameObject _gameModeObject = null;
	[SerializeField]
	GameObject _unitModeObject = null;
	[SerializeField]
	GameObject _itemModeObject = null;

	[SerializeField]
	List<MGDebug_UnitCell> _enemyUnitList;
	[SerializeField]
	List<MGDebug_UnitCell> _playerUnitList;

	[SerializeField]
	UILabel _backLabel;
	[SerializeField]
	Transform _itemRoot;
	[SerializeField]
	Transform _eneymItemRoot;
	const string RES_ID_UIOBJECT_STAGEMAKERITEM = "RES_ID_UIOBJECT_STAGEMAKERITEM";

	/// <summary>
	/// UI初期化時処理
	/// </summary>
	protected override IEnumerator UIInit()
	{
		// Every request is made before the single wait, so the Get calls below run only after
		// IsLoadEnd is true.
		this.Loader.Request<GameObject>(RES_ID_UIOBJECT_STAGEMAKERITEM);
		foreach (var info in MGManager.BattleData.BattleInfo.fieldInfo.FIELD_ITEM_LIST)
		{
			// The icon id is built from the file path. For example, a FILE_PATH of "X" gives
			// "RES_ID_IX_ICON".
			this.Loader.Request<SAResourceManager.SpritePair>("RES_ID_I" + info.FILE_PATH + "_ICON");
		}

		yield return new WaitWhile(() => !this.Loader.IsLoadEnd);

		foreach (var info in MGManager.BattleData.BattleInfo.fieldInfo.FIELD_ITEM_LIST)
		{
			GameObject playerItem = SACustomBehaviour.CreateWork(this.Loader.Get<GameObject>(RES_ID_UIOBJECT_STAGEMAKERITEM), this._itemRoot);
			GameObject enemyItem = SACustomBehaviour.CreateWork(this.Loader.Get<GameObject>(RES_ID_UIOBJECT_STAGEMAKERITEM), this._eneymItemRoot);

			UIObject_StageMakerItem playerCell = playerItem.GetComponent<UIObject_StageMakerItem>();
			UIObject_StageMakerItem enemyCell = enemyItem.GetComponent<UIObject_StageMakerItem>();
			playerCell.ItemCode = info.ITEM_CODE;
			enemyCell.ItemCode = info.ITEM_CODE;

			this.Loader.Get<SAResourceManager.SpritePair>("RES_ID_I" + info.FILE_PATH + "_ICON").SetSprite(playerCell.ItemSprite);
			this.Loader.Get<SAResourceManager.SpritePair>("RES_ID_I" + info.FILE_PATH + "_ICON").SetSprite(enemyCell.ItemSprite);

			playerCell.ItemSprite.depth = 10;
			enemyCell.ItemSprite.depth = 10;
		}

		this._isNoDamageLabel.text = MGManager.BattleInfo.IsNoDamage ? "ダメージなし" : "ダメージあり";
		UpdataUnitData();

		yield return 0;
	}



	/// <summary>
	/// ボタンが押された時の処理
	/// </summary>
	/// <param name="btn">押されたボタン</param>
	protected override void UIButtonClicked(UIButton btn)
	{
		// Filled only by the guardian cases, with every field index from 0 to FIELD_MAX - 1. The
		// player case passes it as the first argument and the enemy case as the second.
		List<int> list = new List<int>();

		// No switch case contains "btUnit", so only this branch acts on unit cells. It opens the
		// unit debug page with that cell's Param.
		if(btn.name.Contains("btUnit"))
		{
			MGDebug_UnitCell unitCell = btn.GetComponent<MGDebug_UnitCell>();
			ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_UNITDEBUG", new UIPageMainGame_UnitDebug.Sender(){Param = unitCell.Param }, true);
		}

		switch (btn.name)
		{
			case "btBack": 
				// Back works on two levels. From the unit or item panel it returns to the game
				// panel. From the game panel it closes the page.
				if(this._gameModeObject.activeSelf)
				{
					ContentRoot.BackPage();
				}
				else
				{
					this._gameModeObject.SetActive(true);
					this._unitModeObject.SetActive(false);
					this._itemModeObject.SetActive(false);
					this._backLabel.text = "ゲームに戻る";
				}
				break;
			case "btGuardianPlayer":
					for (int i = 0; i < MGDef.FIELD_MAX; i++)
					{
						list.Add(i);
					}					
					MGManager.StageInfo.Field3DWork.updateFieldRideEvenOnceFlg(list, null, false);
					break;
			case "btGuardianEnemy":
					for (int i = 0; i < MGDef.FIELD_MAX; i++)
					{
						list.Add(i);
					}	
					MGManager.StageInfo.Field3DWork.updateFieldRideEvenOnceFlg(null, list, false);
					break;
			case "btCrossFirePlayer":
					MGManager.Page.P_TensionGauge.SetPoint(MGTensionGauge.POINT_MAX);
					break;
			case "btCrossFireEnemy":
					MGManager.Page.E_TensionGauge.SetPoint(MGTensionGauge.POINT_MAX);
					break;
			case "btChargePlayer": 
					MGManager.BattleInfo.SetMaxChage(false);
					break;
			case "btChargeEnemy": 
					MGManager.BattleInfo.SetMaxChage(true);
					break;
			case "btWin":
					// The win, lose and draw buttons each force a result and then close the menu.
					// Win uses ENEMY_LEAVING and lose uses PLAYER_LEAVING.
					MGManager.BattleInfo.SetForceResult(MGDef.RESULT_TYPE.ENEMY_LEAVING);
					ContentRoot.BackPage();
					break;
			case "btLose":
					MGManager.BattleInfo.SetForceResult(MGDef.RESULT_TYPE.PLAYER_LEAVING);
					ContentRoot.BackPage();
					break;
			case "btDraw":
					MGManager.BattleInfo.SetForceResult(MGDef.RESULT_TYPE.FORCE_DROW);
					ContentRoot.BackPage();
					break;
			case "btNoDamage":
					MGManager.BattleInfo.IsNoDamage = !MGManager.BattleInfo.IsNoDamage;
					this._isNoDamageLabel.text = MGManager.BattleInfo.IsNoDamage ? "ダメージなし" : "ダメージあり";
					break;
			case "btChange":                    
					this._unitModeObject.SetActive(true);
					this._gameModeObject.SetActive(false);
					this._itemModeObject.SetActive(false);
					this._backLabel.text = "ゲームモード";
					break;
			case "btItem":
					this._itemModeObject.SetActive(true);
					this._gameModeObject.SetActive(false);
					this._unitModeObject.SetActive(false);
					this._backLabel.text = "ゲームモード";
					break;
			case "btAuto":
					StartCoroutine(MGManager.Page.changeAuto());
					break;
		}


		// The side comes from the cell's parent: a cell under _eneymItemRoot passes true. Every
		// field item whose code matches is dropped, so a code listed twice drops twice.
		if(btn.name.Contains("UIObject_StageMakerItem"))
		{
			var item = btn.GetComponent<UIObject_StageMakerItem>();

			foreach(var info in MGManager.BattleData.BattleInfo.fieldInfo.FIELD_ITEM_LIST)
			{
				if(info.ITEM_CODE == item.ItemCode)
				{
					MGManager.StageInfo.DropFieldItem(info, btn.transform.parent == _eneymItemRoot);
				}
			}
		}
	}

	protected override void GNaviSetting()
	{
	}

	/// <summary>
	/// Refreshes the unit cells each time the page resumes, as well as once during UIInit.
	/// </summary>
	protected override void OnResumeEnd()
	{
		UpdataUnitData();
	}

	/// <summary>
	/// Shows only living units, packed in order. For example, with 3 enemies where the second is
	/// dead, cells 0 and 1 show the first and third enemy, and every later cell is deactivated.
	/// </summary>
	void UpdataUnitData()
	{
		List<MGChrParam> list = new List<MGChrParam>(MGManager.BattleInfo.FieldEnemies);
		list.RemoveAll((a) => a.IsDead);
		for (int i = 0; i < this._enemyUnitList.Count; i++)
		{
			if(i < list.Count)
			{
				this._enemyUnitList[i].SetLabelText(list[i]);
			}
			else
			{
				this._enemyUnitList[i].gameObject.SetActive(false);
			}
		}

		list = new List<MGChrParam>(MGManager.BattleInfo.FieldPlayers);
		list.RemoveAll((a) => a.IsDead);
		for (int i = 0; i < this._playerUnitList.Count; i++)
		{
			if (i < list.Count)
			{
				this._playerUnitList[i].SetLabelText(list[i]);
			}
			else
			{
				this._playerUnitList[i].gameObject.SetActive(false);
			}
		}
	}
}
