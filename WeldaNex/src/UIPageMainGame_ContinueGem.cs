/*
 * A two-step continue dialog driven by _isGemChanged. While the flag is false, the right button
 * waits for the content root to be idle, sets the flag and opens the gem page. When this page
 * resumes, OnResumeStart switches the texts to offer a continue at the battle's continue_cost.
 * With the flag set, the right button calls the quest continue API. On success it marks the saved
 * battle info as a retry and changes screen. On failure it clears the flag and reruns
 * OnResumeStart, which brings back the not-enough-gems texts.
 */
using System.Collections;
using WeldaNex;
using System.Collections.Generic;
using UnityEngine;
using com.adjust.sdk;

/// <summary>
/// コンティニュー確認ダイアログ
/// </summary>
public class UIPageMainGame_ContinueGem : UIAnimatorPageAppBase
{

	[SerializeField]
	UILabel _rightText;
	[SerializeField]
	UILabel _leftText;
	[SerializeField]
	UILabel _text;
	[SerializeField]
	UILabel _subText;
	[SerializeField]
	UILabel _title;
	[SerializeField]
	Animator _anim;

	bool _isGemChanged = false;

#region API_CALLBACK

#endregion API_CALLBACK

		/// <summary>
		/// UI初期化時処理
		/// </summary>
		protected override IEnumerator UIInit()
	{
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
			case "btRight":

					if(_isGemChanged)
					{

						// Sends continue_div as "1". In the callback, only a successFlg of 1
						// counts as success.
						LoadSequenceHandler postHandler = new LoadSequenceHandler(MGManager.Page.ContentRoot
								, new ILoadSequenceHandler[] { new WebAPICallHandler<API_quest_continue.result>(new Dictionary<string, string> { { "continue_div", "1" } }, (resultContinue) =>
									{
										if(resultContinue.successFlg == 1)
										{
											Adjust.saTrackEvent(Adjust.ADJUST_EVENT_CONTINUE);

											Competition_Data data = Competition_Data.GetData("BATTLEINFO");

											// The retry flag is saved under the "BATTLEINFO" key
											// before the screen change starts.
											data.IsQuestRetry = true;
											data.Save("BATTLEINFO");

											SAUISystemManager.setScreenChange("RES_ID_UISCREENELECTION");
										}
										else
										{
											_isGemChanged = false;
											OnResumeStart();
										}
									}, MGManager.Page.ContentRoot) });

						postHandler.StartSequence();
					}
					else
					{
						// The gem page is opened only once ContentRoot.IsStateIdle is true. The
						// flag is set in the same step, so the texts change on the next resume.
						SAUtility.waitConditionsComplete(()
										=> ContentRoot.IsStateIdle
										, ()
										=> {
											_isGemChanged = true;
											ContentRoot.PageOpen("RES_ID_UIPageGem", true);
										}
									);
					}
					break;
			case "btLeft":
					ContentRoot.BackPage();
					break;
		}
	}

	/// <summary>
	/// Called when the page resumes and also called directly after a failed continue. It replays
	/// the show animation and picks the texts from _isGemChanged before the base resume runs.
	/// </summary>
	protected override void OnResumeStart()
	{
		_anim.Play("an_PageCommonDialog_Animation_Show");

		if(_isGemChanged)
		{
			this._title.text = "全ユニット回復で再挑戦";
			this._text.text = string.Format("ジェムを{0}個使って\n再挑戦しますか？", MGManager.BattleData.BattleInfo.continue_cost);
			this._subText.text = "※体力以外はこのバトル開始時の状態でスタートします";
		}
		else
		{
			this._title.text = "ジェムが足りません";
			this._text.text = "ジェムを購入しますか？";
			this._subText.text = string.Empty;
		}

		this._rightText.text = "はい";
		this._leftText.text = "いいえ";

		base.OnResumeStart();
	}

	/// <summary>
	/// Gナビの設定
	/// </summary>
	protected override void GNaviSetting()
	{
	}

#endregion CALLBACK
	}
