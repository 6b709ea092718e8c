/*
 * Sends a challenge and waits for the chosen opponent to accept it. UIInit asks the server to
 * start a game against the target user and records the battle ID from the reply, and only then
 * InitBehaviour begins polling for a join and starts the countdown. A join starts the game, with
 * OnMatching getting true; an error, the timeout or a cancel runs the shared cancel sequence,
 * which goes back a page with false. Cancel first re-checks the join, because the opponent may
 * already have accepted. Polling and countdown are both held in _disposable, so one Dispose stops
 * both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;
using UniRx;
using UnityEngine;

public class UIPageFreeBattle_ChallengerDialog : UIAnimatorPageAppBase {
	private const string RES_ID_DIALOG = "RES_ID_UIPAGEFREEBATTLE_CHALLENGERDIALOG";

	private class Sender : SAUIContentBase.SenderBase {
		public Action<bool> OnMatching { get; set; }

		public int TargetUserID { get; set; }

		public int FreeBattleArenaCode { get; set; }

		public int FreeBattleMapCode { get; set; }

		public int WaitTime { get; set; }

		public int DispWaitTime { get; set; }

		public bool IsUseProvisionDeck { get; set; }

		public int DeckCode { get; set; }

		public int DeckGroupCode { get; set; }
	}

	private Sender _sender;

	/// <summary>
	/// Created only in InitBehaviour, so it stays null until the start-game reply arrives, which is
	/// why the cancel handler checks it.
	/// </summary>
	private CompositeDisposable _disposable;

	[SerializeField]
	private UILabel _remainingTimeLabel;

	/// <summary>
	/// Marked as owner and given the battle ID from the start-game reply; the join-wait calls read
	/// that ID back through BTID.
	/// </summary>
	private Competition_Data _battleData = new Competition_Data();

	protected override IEnumerator UIInit() {
		this._sender = this.GetSenderObject<Sender>();
		// InitBehaviour is the completion step, so polling cannot begin before the reply has set
		// the battle ID it sends.
		LoadSequenceHandler startGameSequence = new LoadSequenceHandler(this.ContentRoot, this.InitBehaviour, new ILoadSequenceHandler[] {
			new WebAPICallHandler<API_pvp_startGame.result>(new Dictionary<string, string> {
				{
					"b_div",
					2.ToString()
				},
				{
					"a_cd",
					this._sender.FreeBattleArenaCode.ToString()
				},
				{
					"location_match_uid",
					this._sender.TargetUserID.ToString()
				},
				{
					"d_div",
					(!this._sender.IsUseProvisionDeck) ? 1.ToString() : 2.ToString()
				},
				{
					"deck_gp",
					this._sender.DeckGroupCode.ToString()
				},
				{
					"deck_code",
					this._sender.DeckCode.ToString()
				}
			}, delegate(API_pvp_startGame.result result) {
				this._battleData.IsOwner = true;
				this._battleData.SetBattleType(Competition_Data.BattleType.PvP);
				this._battleData.IsArenaBattle = false;
				this._battleData.SetBattleID(result.bID);
			}, this.ContentRoot)
		});
		startGameSequence.StartSequence();
		yield return 0;
	}

	private void InitBehaviour() {
		this._disposable = new CompositeDisposable();
		IObservable<API_pvp_joinWait.result> observable = AppWWWManager.Instance.callWebAPIAsObservable<API_pvp_joinWait.result>(AppWWWManager.API.PVP_JOIN_WAIT, new Dictionary<string, string> {
			{
				"b_id",
				this._battleData.BTID.ToString()
			}
		});
		// The first lambda is true once a reply names an opponent (uid above zero) or carries an
		// error; the second turns the reply's polling field into the wait before the next call, so
		// polling 3 gives three seconds.
		observable.ConditionalRetry((API_pvp_joinWait.result result) => result.uid > 0 || result.errorCd != 0, (API_pvp_joinWait.result result) => TimeSpan.FromSeconds((double)result.polling)).ForEachAsync(delegate(API_pvp_joinWait.result result) {
			if(result.errorCd != 0) {
				// Stops the countdown too, so it cannot start a second cancel while the notice is open.
				this._disposable.Dispose();
				Action onOkButtonclick = delegate {
					// Deferring a frame and then waiting for idle lets the notice finish closing
					// before the cancel sequence goes back a page.
					SAUtility.callLateNextFlame(delegate {
						SAUtility.waitConditionsComplete(() => this.ContentRoot.IsStateIdle, delegate {
							this.CreateMatchingCancelSequence().StartSequence();
						});
					});
				};
				UIPageCommon_OkDialog.openDialog(this.ContentRoot, "挑戦失敗", "挑戦が成立しませんでした", false, onOkButtonclick, string.Empty);
			} else {
				this.StartGame(result.rndSeed);
			}
		}).DoOnErrorRetryDialog(this.ContentRoot, "通信エラーが発生しました。リトライしますか？").Subscribe().AddTo(this._disposable).AddTo(this);
		// Same countdown as the response dialog; it is held in _disposable with the polling, so a cancel
		// or a polling error stops it, and when it runs out it stops the polling before cancelling.
		float remainingTime = this._sender.WaitTime;
		float dispRemainingTime = this._sender.DispWaitTime;
		// Declared before the subscription so the lambda can dispose its own subscription once
		// time runs out.
		IDisposable timerDisposable = null;
		timerDisposable = SAUtility.unscaledDeltaTimeUpdate().Subscribe(delegate(float deltaTime) {
			remainingTime -= deltaTime;
			dispRemainingTime -= deltaTime;
			if(dispRemainingTime < 0f) {
				dispRemainingTime = 0f;
			}
			if(remainingTime <= 0f) {
				remainingTime = 0f;
				this._disposable.Dispose();
				this.CreateMatchingCancelSequence().StartSequence();
				timerDisposable.Dispose();
			}
			this._remainingTimeLabel.text = Mathf.CeilToInt(remainingTime) + "秒";
		}).AddTo(this._disposable).AddTo(this);
	}

	protected override void UIButtonClicked(UIButton btn) {
		string name = btn.name;
		if(name != null) {
			if(name == "CancelButton") {
				// Stops the polling and the countdown first so neither can start the game or a cancel
				// while the cancel check is in flight.
				if(this._disposable != null) {
					this._disposable.Dispose();
				}
				LoadSequenceHandler loadSequenceHandler = new LoadSequenceHandler(this.ContentRoot, new ILoadSequenceHandler[] {
					new WebAPICallHandler<API_pvp_joinWait.result>(new Dictionary<string, string> {
						{
							"b_id",
							this._battleData.BTID.ToString()
						}
					}, delegate(API_pvp_joinWait.result result) {
						// The opponent joined before the cancel reached the server, so the game
						// goes ahead: after the page is current and idle a notice explains this
						// and OK starts the game.
						if(result.uid > 0 && result.errorCd == 0) {
							SAUtility.waitConditionsComplete(() => this.ContentRoot.IsCurrent(this) && this.ContentRoot.IsStateIdle, delegate {
								Action onOkButtonclick = delegate {
									this.StartGame(result.rndSeed);
								};
								UIPageCommon_OkDialog.openDialog(this.ContentRoot, "キャンセル失敗", "挑戦相手が挑戦を承諾している為、キャンセルできませんでした。", false, onOkButtonclick, string.Empty);
							});
						} else {
							// No join was found, so the cancel proceeds as it does on timeout.
							this.CreateMatchingCancelSequence().StartSequence();
						}
					}, this.ContentRoot)
				});
				loadSequenceHandler.StartSequence();
				return;
			}
		}
	}

	/// <summary>
	/// Same cancel run as in the response dialog: pool status "5", a forced end of the game, both
	/// replies ignored, then back a page with false once the page is current and idle.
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

	private void StartGame(int rndSeed) {
		// Saves the owner-side data set by the start-game reply before reporting true, so what is
		// saved always carries this battle's ID.
		this._battleData.Save("BATTLEINFO");
		this._sender.OnMatching(true);
	}

	/// <summary>
	/// Opens over the frame when the manager supports it and as a normal page otherwise, logging a
	/// failed open and returning false for it.
	/// </summary>
	public static bool openDialog(SAUIContentManager mng, Action<bool> onMatching, int targetUserID, int freeBattleArenaCode, int freeBattleMapCode, int waitTime, int dispWaitTime, bool isUseProvisionDeck, int deckCode, int deckGroupCode) {
		SAUIOverFrameManager sAUIOverFrameManager = mng as SAUIOverFrameManager;
		bool result = false;
		Sender sender = new Sender {
			OnMatching = onMatching,
			TargetUserID = targetUserID,
			FreeBattleArenaCode = freeBattleArenaCode,
			FreeBattleMapCode = freeBattleMapCode,
			WaitTime = waitTime,
			DispWaitTime = dispWaitTime,
			IsUseProvisionDeck = isUseProvisionDeck,
			DeckCode = deckCode,
			DeckGroupCode = deckGroupCode
		};
		if(sAUIOverFrameManager != null) {
			result = sAUIOverFrameManager.PageOpenOverFrame(RES_ID_DIALOG, sender);
		} else {
			result = mng.PageOpen(RES_ID_DIALOG, sender, true);
		}
		if(!result) {
			AppDebug.LogError("UIPageFreeBattle_ChallengeDialog.openDialog: ダイアログのオープンに失敗");
		}
		return result;
	}

	protected override void GNaviSetting() {
	}
}
