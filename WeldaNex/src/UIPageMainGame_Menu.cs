/*
 * An in-battle menu whose buttons act differently in watching mode, decided once in UIInit from
 * the battle type. While watching, the labels change and the battle id is shown, back ends the
 * watch through watchingEnd, and end just closes the menu. Otherwise, end closes the menu and then
 * opens a yes/no confirmation. Answering yes forces a player-leaving result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// メニュー画面ボタンハンドル
/// </summary>
public class UIPageMainGame_Menu : UIAnimatorPageAppBase
{
	[SerializeField] UILabel _rightText = null;
	[SerializeField] UILabel _leftText = null;
	[SerializeField] UILabel _text = null;

	[SerializeField]
	GameObject battleIdObj;

	bool isWatching = false;

#region API_CALLBACK

#endregion API_CALLBACK

		/// <summary>
		/// UI初期化時処理
		/// </summary>
		protected override IEnumerator UIInit()
	{
		// Cached here and read by every button case that splits on watching mode.
		isWatching = MGManager.BattleData.BTType == Competition_Data.BattleType.Watching;

		if(this.isWatching)
		{
			this._rightText.text = "観戦中断";
			this._leftText.text = "閉じる";

			this._text.text = MGManager.BattleData.BTID.ToString();
			battleIdObj.gameObject.SetActive(true);
		}

	    yield return 0;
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
			case "btBack":

					// Waits until the content root is idle before starting the coroutine, then
					// returns so the page is not closed here.
					if(this.isWatching)
					{
						SAUtility.waitConditionsComplete(()
								=> ContentRoot.IsStateIdle
								, ()
								=> {
									StartCoroutine(watchingEnd());
								}
							);

						return;
					}

					ContentRoot.BackPage();

					break;
			case "btAgain":

					ContentRoot.BackPage();
					break;
			case "btEnd":

                    if (this.isWatching)
                    {
                        ContentRoot.BackPage();
                        return;
                    }

					ContentRoot.BackPage();
					string mainMessage = "本当に諦めますか？";
					string subMessage = "※使用したアイテムは戻りません";
					// The extra warning line is added only when IsNoHuntAction is false.
					if (!MGManager.BattleInfo.IsNoHuntAction)
					{
							subMessage += "\n※捕獲中のクリーチャーは破棄されます";
					}
					
					// The menu is closed first, and the dialog opens only once the content root is
					// idle again. A "no" answer does nothing.
					SAUtility.waitConditionsComplete(()
							=> ContentRoot.IsStateIdle
							, ()
							=> {
								var action = new Action<bool>((isYes)
										=> {
											if(isYes)
											{
												MGManager.BattleInfo.SetForceResult(MGDef.RESULT_TYPE.PLAYER_LEAVING);
											}
										}
									);

								UIPageCommon_YesNoDialogAddSub.openDialog(ContentRoot, "確認", mainMessage, subMessage, string.Empty, action, "はい", "いいえ");
							}
						);

					break;
		}
	}

    /// <summary>
    /// Sends the END_WATCH request and then checks EndWatchResult every frame. It switches to the
    /// watching screen only once the result is non-null, and the loop has no other exit.
    /// </summary>
    private IEnumerator watchingEnd()
    {
        MGManager.WatchManager.SetListApplause();
        MGManager.NetworkManager.SendDataRequest(MGNetWork.API_SEND.END_WATCH);

        while (MGManager.NetworkManager.EndWatchResult == null)
        {
            yield return 0;
        }

        SAUISystemManager.setScreenChange("RES_ID_UISCREENWATCHING");
    }

		/// <summary>
		/// Gナビの設定
		/// </summary>
		protected override void GNaviSetting()
		{
		}

#endregion CALLBACK
	}
