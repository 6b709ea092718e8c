/*
 * Shows a received challenge and lets the player accept it or turn it down before a countdown runs
 * out. openDialog packs the challenge into a Sender, which UIInit reads back, and UIInit then
 * starts the countdown and loads a reward icon when one applies. OK asks the server to join the
 * battle: on success the battle data is saved and OnMatching gets true, and on failure a notice
 * leads back a page with false. No, or the countdown reaching zero, runs the shared cancel
 * sequence instead. The countdown subscription is held in _timerDisposable so the buttons and the
 * timer itself can stop it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;
using UniRx;
using UnityEngine;

public class UIPageFreeBattle_ChallengeResponseDialog : UIAnimatorPageAppBase {
	private const string RES_ID_DIALOG = "RES_ID_UIPAGEFREEBATTLE_CHALLENGERESPONSEDIALOG";

	[SerializeField]
	private UIObject_FreeBattlePlayerCell _challengerUserInfoCell;

	[SerializeField]
	private UILabel _remainingTimeLabel;

	[SerializeField]
	private UISprite _getItemSprite;

	/// <summary>
	/// Carries the challenge from openDialog into UIInit; OnMatching gets true after a successful
	/// join and false after any cancel or refused join.
	/// </summary>
	private class Sender : SAUIContentBase.SenderBase {
		public Action<bool> OnMatching { get; set; }

		public FreeBattleUserInfo ChallengerUserInfo { get; set; }

		public int BattleID { get; set; }

		public int FreeBattleArenaCode { get; set; }

		public int FreeBattleMapCode { get; set; }

		public int WaitTime { get; set; }

		public int DispWaitTime { get; set; }

		public int DeckCode { get; set; }

		public int DeckGroupCode { get; set; }

		public int ItemCode { get; set; }
	}

	private Sender _sender;

	/// <summary>
	/// Filled only on a successful join and saved under "BATTLEINFO"; IsOwner is false because this
	/// side joins a battle the challenger created.
	/// </summary>
	private Competition_Data _battleData = new Competition_Data();

	private IDisposable _timerDisposable;

	protected override IEnumerator UIInit() {
		this._sender = this.GetSenderObject<Sender>();
		this._challengerUserInfoCell.FreeBattleUserInfo = this._sender.ChallengerUserInfo;
		this.InitBehaviour();
		// The icon is requested only when an item code is set and the challenger's flag is on; the
		// same test guards Get after the wait, so nothing is fetched that was not requested.
		if(this._sender.ItemCode > 0 && this._challengerUserInfoCell.FreeBattleUserInfo.FirstNearbyBattleFlg) {
			Loader.Request<SAResourceManager.SpritePair>("RES_ID_I" + this._sender.ItemCode + "_ICON");
		}
		yield return new WaitWhile(() => !Loader.IsLoadEnd);
		if(this._sender.ItemCode > 0 && this._challengerUserInfoCell.FreeBattleUserInfo.FirstNearbyBattleFlg) {
			Loader.Get<SAResourceManager.SpritePair>("RES_ID_I" + this._sender.ItemCode + "_ICON").SetSprite(this._getItemSprite);
		}
		yield return 0;
	}

	private void InitBehaviour() {
		// Both counters are captured by the update closure and fall by each emitted delta; only
		// remainingTime drives the label and the timeout.
		float remainingTime = this._sender.WaitTime;
		float dispRemainingTime = this._sender.DispWaitTime;
		_timerDisposable = SAUtility.unscaledDeltaTimeUpdate().Subscribe<float>(delegate(float deltaTime) {
			remainingTime -= deltaTime;
			dispRemainingTime -= deltaTime;
			if(dispRemainingTime < 0f) {
				dispRemainingTime = 0f;
			}
			// At zero the value is clamped so the label reads "0秒", the cancel sequence starts
			// once and the subscription ends itself so it cannot fire again.
			if(remainingTime <= 0f) {
				remainingTime = 0f;
				this.CreateMatchingCancelSequence().StartSequence();
				_timerDisposable.Dispose();
			}
			// Rounding up keeps the label from showing zero early: 2.3 seconds left shows "3秒",
			// 0.1 shows "1秒".
			this._remainingTimeLabel.text = Mathf.CeilToInt(remainingTime) + "秒";
		}).AddTo(this);
	}

	protected override void UIButtonClicked(UIButton btn) {
		string name = btn.name;
		if(name != null) {
			if(name == "OKButton") {
				// An answer stops the countdown, so it cannot cancel a joined game or leave a second time.
				this._timerDisposable.Dispose();
				// The join callback sets this and the sequence's completion delegate reads it, so
				// any errorCd other than 0 leads to the error notice.
				bool isSuccess = false;
				LoadSequenceHandler loadSequenceHandler = new LoadSequenceHandler(this.ContentRoot, delegate {
					if(isSuccess) {
						this._battleData.SetBattleType(Competition_Data.BattleType.PvP);
						this._battleData.SetBattleID(this._sender.BattleID);
						this._battleData.IsArenaBattle = false;
						this._battleData.Save("BATTLEINFO");
						this._sender.OnMatching(true);
					} else {
						Action onOkButtonclick = delegate {
							// Waits until this page is current and idle, so BackPage closes this
							// dialog rather than the notice or a page still in transition.
							SAUtility.waitConditionsComplete(() => this.ContentRoot.IsCurrent(this) && this.ContentRoot.IsStateIdle, delegate {
								this.ContentRoot.BackPage();
								this._sender.OnMatching(false);
							});
						};
						UIPageCommon_OkDialog.openDialog(this.ContentRoot, "エラー", "挑戦が取り消されました", false, onOkButtonclick, string.Empty);
					}
				}, new ILoadSequenceHandler[] {
					new WebAPICallHandler<API_pvp_joinGame.result>(new Dictionary<string, string> {
						{
							"b_id",
							this._sender.BattleID.ToString()
						},
						{
							"deck_gp",
							this._sender.DeckGroupCode.ToString()
						},
						{
							"deck_code",
							this._sender.DeckCode.ToString()
						},
						{
							"nearby_battle_div",
							"1"
						}
					}, delegate(API_pvp_joinGame.result result) {
						isSuccess = (result.errorCd == 0);
						this._battleData.IsOwner = false;
					}, this.ContentRoot)
				});
				loadSequenceHandler.StartSequence();
				return;
			}
			if(name == "NoButton") {
				this._timerDisposable.Dispose();
				this.CreateMatchingCancelSequence().StartSequence();
			}
		}
	}

	/// <summary>
	/// Builds the cancel run shared by No and the timeout: it sets the pool status to "5",
	/// force-ends the game, ignores both replies, then waits for the page to be current and idle
	/// before going back and reporting false.
	/// </summary>
	private LoadSequenceHandler CreateMatchingCancelSequence() {
		return new LoadSequenceHandler(this.ContentRoot, delegate {
			SAUtility.waitConditionsComplete(() => this.ContentRoot.IsCurrent(this) && this.ContentRoot.IsStateIdle, delegate {
				this.ContentRoot.BackPage();
				this._sender.OnMatching(false);
			});
		}, new ILoadSequenceHandler[] {
			new WebAPICallHandler<API_pvp_setLocationPoolStatus.result>(new Dictionary<string, string> {
				{ "status", "5" }
			}, delegate(API_pvp_setLocationPoolStatus.result result) {
			}, this.ContentRoot),
			new WebAPICallHandler<API_pvp_endGame.result>(new Dictionary<string, string> {
				{
					"v_div",
					"1"
				},
				{
					"s_div",
					"1"
				},
				{
					"force",
					"1"
				}
			}, delegate(API_pvp_endGame.result result) {
			}, this.ContentRoot)
		});
	}

	/// <summary>
	/// Opens over the frame when the manager supports it and as a normal page otherwise; a failed
	/// open is logged and returned as false.
	/// </summary>
	public static bool openDialog(SAUIContentManager mng, Action<bool> onMatching, FreeBattleUserInfo challengerUserInfo, int battleID, int freeBattleArenaCode, int freeBattleMapCode, int waitTime, int dispWaitTime, int deckCode, int deckGroupCode, int itemCode) {
		SAUIOverFrameManager sAUIOverFrameManager = mng as SAUIOverFrameManager;
		bool result = false;
		Sender sender = new Sender {
			OnMatching = onMatching,
			ChallengerUserInfo = challengerUserInfo,
			BattleID = battleID,
			FreeBattleArenaCode = freeBattleArenaCode,
			FreeBattleMapCode = freeBattleMapCode,
			WaitTime = waitTime,
			DispWaitTime = dispWaitTime,
			DeckCode = deckCode,
			DeckGroupCode = deckGroupCode,
			ItemCode = itemCode
		};
		if(sAUIOverFrameManager != null) {
			result = sAUIOverFrameManager.PageOpenOverFrame(RES_ID_DIALOG, sender);
		} else {
			result = mng.PageOpen(RES_ID_DIALOG, sender, true);
		}
		if(!result) {
			AppDebug.LogError("UIPageFreeBattle_ChallengeResponseDialog.openDialog: ダイアログのオープンに失敗");
		}
		return result;
	}

	protected override void GNaviSetting() {
	}
}
