/*
 * Keeps a scrolling grid of battle log icons in step with the shared log list in
 * MGManager.LogManager. UIInit builds one icon for each entry already there. Each frame, UIUpdate
 * refreshes the turn label and then does one of two things: it destroys every icon when the shared
 * list has been emptied, or it adds icons for entries past the number already shown. New entries
 * are always read from the index equal to _battleLogList.Count, so the page follows appended
 * entries or a full clear.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// 戦闘ログ画面ボタンハンドル
/// </summary>
public class UIPageMainGame_BattleLog : UIAnimatorPageAppBase
{
	[SerializeField] UIGrid _grid = null;
	[SerializeField] UILabel _labelTurn = null;
	[SerializeField] UIScrollView _scrollView = null;

	int _currentTurn = 0;

		List<MGObject_UIBattleLogIcon> _battleLogList = new List<MGObject_UIBattleLogIcon>();

		#region API_CALLBACK

		#endregion API_CALLBACK

		/// <summary>
		/// UI初期化時処理
		/// </summary>
		protected override IEnumerator UIInit()
	{
		for (int i = 0; i < MGManager.LogManager.BattleLogList.Count; i++)
		{
			_battleLogList.Add(CreateLogIcon(MGManager.LogManager.BattleLogList[i]));
		}

			_grid.repositionNow = true;

			yield return 0;
	}

		/// <summary>
		/// UI更新処理
		/// </summary>
		protected override void UIUpdate()
		{

			// The label is rewritten only when the turn changes. For example, LogTurn moving from
			// 3 to 4 shows "TURN 4".
			if(_currentTurn != MGManager.LogManager.LogTurn)
			{
				_currentTurn = MGManager.LogManager.LogTurn;
				this._labelTurn.text = string.Format("TURN {0}", _currentTurn);
			}

			// The turn label keeps updating before MGManager has finished starting up, but icon
			// syncing waits until InitEnd is true.
			if(MGManager.InitEnd == false) return;

			//ログをすべて削除した場合
			if (MGManager.LogManager.BattleLogList.Count == 0)
			{

				if(this._battleLogList.Count == 0) return;

				foreach(MGObject_UIBattleLogIcon logIcon in this._battleLogList)
				{
					UnityEngine.Object.Destroy(logIcon.gameObject);
				}

				// The list is emptied after the icons are destroyed so that later additions start
				// again from index 0. The scroll view and grid then go back to their start
				// position.
				this._battleLogList.Clear();
				this._scrollView.ResetPosition();
				this._grid.transform.localPosition = new UnityEngine.Vector3(0f, -335f, 0f);
				UnityEngine.Resources.UnloadUnusedAssets();
				System.GC.Collect();

				return;
			}

			if(MGManager.LogManager.BattleLogList.Count != this._battleLogList.Count)
			{
				// The loop starts at the number of icons already shown. For example, with 5 icons
				// and 8 entries, only entries 5, 6 and 7 get new icons.
				for (int i = this._battleLogList.Count; i < MGManager.LogManager.BattleLogList.Count; i++)
				{
					this._battleLogList.Add(CreateLogIcon(MGManager.LogManager.BattleLogList[i]));
				}

				this._grid.repositionNow = true;
				UnityEngine.Resources.UnloadUnusedAssets();
				System.GC.Collect();
			}
		}

		/// <summary>
		/// Picks the prefab by side: enemy entries append "_ENEMY" to the resource id. The icon is
		/// parented under the grid so the grid lays it out.
		/// </summary>
		private MGObject_UIBattleLogIcon CreateLogIcon(MGBattleLogManager.BattleLog logData)
		{
			string resId = "RES_ID_MGOBJECT_UIBATTLELOGICON";
			if (logData._isEnemy) resId += "_ENEMY";

			GameObject icon = SACustomBehaviour.CreateWork(MGManager.PrefabManager.get<UnityEngine.GameObject>(resId), this._grid.transform);

			MGObject_UIBattleLogIcon logIcon = icon.GetComponent<MGObject_UIBattleLogIcon>();
			logIcon.SetLogData(logData);

			return logIcon;
		}

#region CALLBACK

		/// <summary>
		/// ボタンが押された時の処理
		/// </summary>
		/// <param name="btn">押されたボタン</param>
		protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "bt_back":  ContentRoot.BackPage(); break;
		    }
	}

	/// <summary>
	/// Gナビの設定
	/// </summary>
	protected override void GNaviSetting()
	{
	}

		#endregion CALLBACK
	}
