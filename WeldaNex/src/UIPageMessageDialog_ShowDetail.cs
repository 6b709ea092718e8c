/*
 * Shows one message's details from the MessageInfo passed in through Sender. UIInit fills the
 * labels and marks, turns replay-ID tags in the text into tappable links, and subscribes to
 * MessageInfo observables so the favorite count, favorite state and follow, report and block
 * buttons stay in step for as long as the page lives. Button clicks are routed by GameObject name
 * to MessageInfo actions, some behind confirmation dialogs, or open the write page for a reply. A
 * reactive bool drives the pop-up menu's scale and alpha tween. Tapping a replay link runs
 * TransitionWatching, which looks up the battle and, after the user confirms, loads its info and
 * switches to the main game screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UniRx;
using UnityEngine;
using WeldaNex;

public class UIPageMessageDialog_ShowDetail : UIAnimatorPageAppBase
{
	/// <summary>
	/// Carries the MessageInfo into this page; UIInit reads it back with GetSenderObject.
	/// </summary>
	public class Sender : SAUIContentBase.SenderBase
	{
		public MessageInfo MessageInfo
		{
			get;
			private set;
		}

		public Sender(MessageInfo messageInfo)
		{
			MessageInfo = messageInfo;
		}
	}

	[SerializeField]
	UILabel _ownerNameLabel;

	[SerializeField]
	UILabel _destinationNameLabel;

	[SerializeField]
	GameObject _toMarkObject;

	[SerializeField]
	GameObject _recentlyMarkObject;

	[SerializeField]
	UILabel _messageLabel;

	[SerializeField]
	GameObject _unFavoritedView;

	[SerializeField]
	GameObject _favoritedView;

	[SerializeField]
	UILabel _favoriteNumLabel;

	[SerializeField]
	UILabel _favoritedNumLabel;

	[SerializeField]
	UIButton _followButton;

	[SerializeField]
	UIButton _deleteButton;

	[SerializeField]
	UIButton _blockButton;

	[SerializeField]
	UIButton _reportButton;

	[SerializeField]
	UIButton _replyButton;

	[SerializeField]
	UIWidget _menuRootWidget;

	/// <summary>
	/// Starts closed; only MenuButton flips it, and the subscription in UIInit turns each change
	/// into a tween.
	/// </summary>
	ReactiveProperty<bool> _isOpenMenu = new ReactiveProperty<bool>(false);


	Sender _sender;

	protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<UIPageMessageDialog_ShowDetail.Sender>();

		// Hidden before subscribing. ReactiveProperty emits its current value on Subscribe, so the
		// initial false runs a closing tween that ends by deactivating the widget again.
		_menuRootWidget.cachedGameObject.SetActive(false);
		IDisposable menuTweenDisposable = null;
		_isOpenMenu.Subscribe(isOpen => {
			// A second tap during a tween stops the running one first; otherwise both tweens would
			// write scale and alpha at once.
			if(menuTweenDisposable != null)
			{
				menuTweenDisposable.Dispose();
				menuTweenDisposable = null;
			}

			// Activated before an opening tween so it can be seen growing; a closing tween
			// deactivates it only once it completes.
			if(isOpen)
			{
				_menuRootWidget.cachedGameObject.SetActive(true);
			}

			// Both tweens start from the widget's current scale and alpha, so reversing mid-tween
			// continues from where it stopped. Each runs for 0.5 seconds, and AddTo ties them to
			// the widget's lifetime.
			menuTweenDisposable = Observable.Merge(
				Observable.ForEachAsync(ObservableTweener.Vector3Tweener(_menuRootWidget.cachedTransform.localScale, isOpen ? new Vector3(1.0f, 1.0f, 1.0f) : new Vector3(0.0f, 0.0f, 0.0f), 0.5f, SATweenCalculator.EaseType.easeInOutBack), tweenValue => {
					_menuRootWidget.cachedTransform.localScale = tweenValue;
				}),
				Observable.ForEachAsync(ObservableTweener.FloatTweener(_menuRootWidget.alpha, isOpen ? 1 : 0, 0.5f, SATweenCalculator.EaseType.easeInOutBack), tweenValue => {
					_menuRootWidget.alpha = tweenValue;
				})).DoOnCompleted(() => {
					if(!isOpen)
					{
						_menuRootWidget.cachedGameObject.SetActive(false);
					}
				}).Subscribe().AddTo(_menuRootWidget);
		});

		_ownerNameLabel.text = _sender.MessageInfo.OwnerName;
		_destinationNameLabel.text = _sender.MessageInfo.DestinationName;
		// The destination label and the "to" mark are shown only when DestinationName is
		// non-empty.
		_destinationNameLabel.cachedGameObject.SetActive(!string.IsNullOrEmpty(_sender.MessageInfo.DestinationName));

		_toMarkObject.SetActive(!string.IsNullOrEmpty(_sender.MessageInfo.DestinationName));
		_recentlyMarkObject.SetActive(_sender.MessageInfo.IsRecently);

		// Reply is disabled on the user's own messages. AccountManager.UserID must be an integer
		// string, or int.Parse throws.
		_replyButton.isEnabled = _sender.MessageInfo.OwnerID != int.Parse(AccountManager.UserID);

		/* リプレイID置き換え */
		Regex replayParenthesis = new Regex(@"\[Replay ID : [0-9]+\]");
		// Matches only the exact form "[Replay ID : digits]", with one space on each side of the
		// colon.
		MatchCollection matchedObjects = replayParenthesis.Matches(_sender.MessageInfo.MessageText);

		// Pulls the first run of digits out of a match, e.g. "123" from "[Replay ID : 123]".
		Regex replayID = new Regex("[0-9]+");
		string messageContent = _sender.MessageInfo.MessageText;

		// Each match, e.g. "[Replay ID : 123]", becomes "[url=123][u][00FFFF][Replay ID :
		// 123][-][/u][/url]", an underlined cyan NGUI link whose url is the digits alone.
		// String.Replace swaps every copy, so each distinct tag is wrapped once.
		foreach (string matched in matchedObjects.Cast<Match>().Select(m => m.Value).Distinct())
		{
			messageContent = messageContent.Replace(matched, "[url=" + replayID.Match(matched).ToString() + "][u][00FFFF]" + matched + "[-][/u][/url]");
		}

		UIObject_MessageCellLabel cellLabel = this._messageLabel.GetComponent<UIObject_MessageCellLabel>();
		// Clicks on links in this label go to TransitionWatching, which takes the battle ID as a
		// string.
		cellLabel.onClickCallback = this.TransitionWatching;

		_messageLabel.text = messageContent;

		// The count goes to both labels so that the favorited and unfavorited views always show
		// the same number.
		_sender.MessageInfo.OnChangeFovoriteNumObservable.Subscribe(favoriteNum => {
			_favoriteNumLabel.text = favoriteNum.ToString();
			_favoritedNumLabel.text = favoriteNum.ToString();
		}).AddTo(this);	// このページが閉じられるまでの期間

		_sender.MessageInfo.OnChangeIsFavoritedObservable.Subscribe(isFavorited => {
			_unFavoritedView.SetActive(!isFavorited);
			_favoritedView.SetActive(isFavorited);
		}).AddTo(this);	// このページが閉じられるまでの期間

		// The emitted status is ignored; the button state is read from IsCanFollow each time.
		_sender.MessageInfo.OnChangeOwnerFollowStatus.Subscribe(followStatus => {
			_followButton.isEnabled = _sender.MessageInfo.IsCanFollow;
		}).AddTo(this);	// このページが閉じられるまでの期間

		_sender.MessageInfo.OnChangeIsCanReportObservable.Subscribe(isCanReport => {
			_reportButton.isEnabled = isCanReport;
		}).AddTo(this);	// このページが閉じられるまでの期間

		_sender.MessageInfo.OnChangeIsCanBlockObservable.Subscribe(isCanBlock => {
			_blockButton.isEnabled = isCanBlock;
		}).AddTo(this);	// このページが閉じられるまでの期間

		// Delete has no observable here, so its state is set once. Block and report also get their
		// current values directly.
		_deleteButton.isEnabled = _sender.MessageInfo.IsCanDelete;
		_blockButton.isEnabled = _sender.MessageInfo.IsCanBlock;
		_reportButton.isEnabled = _sender.MessageInfo.IsCanReport;

		yield return null;

	}

	protected override void UIInitEnd()
	{
		base.UIInitEnd();
	}

	protected override void UIUpdate()
	{
		base.UIUpdate();
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		// Dispatch is by GameObject name, so button names in the scene must match these strings
		// exactly. Any other name does nothing.
		switch (btn.name)
		{
			case "CloseButton":
				ContentRoot.BackPage();
				break;
			case "FollowButton":
				_sender.MessageInfo.FollowOwner(ContentRoot, null);
				break;
			case "BlockButton":
				// Blocking runs only after "Yes", and the confirmation dialog opens from
				// BlockOwner's completion callback.
				Action<bool> blockYesNoCallback = (isYes => {
					if (isYes)
					{
						_sender.MessageInfo.BlockOwner(ContentRoot, () => {
							UIPageCommon_OkDialog.openDialog(ContentRoot, "ブロック", string.Format("{0}さんをブロックしました", _sender.MessageInfo.OwnerName));
						});
					}
				});

				UIPageCommon_YesNoDialog.openDialog(ContentRoot, "ブロックしますか？", "※ブロックしたプレイヤーは\nあなたの通信板に発信ができなくなります\n\n※ブロックの解除はオプション内の\nブロック管理から実行できます", "", blockYesNoCallback, "はい", "キャンセル");
				break;
			case "ReportButton":
				Action<bool> reportYesNoCallback = (isYes => {
					if (isYes)
					{
						// The report confirmation repeats the full message text under a fixed
						// heading.
						_sender.MessageInfo.ReportMessage(ContentRoot, () => {
							UIPageCommon_OkDialog.openDialog(ContentRoot, "通報", "このコメントを通報しました\n\n" + _sender.MessageInfo.MessageText);
						});
					}
				});

				UIPageCommon_YesNoDialog.openDialog(ContentRoot, "通報しますか？", "※一定数の通報を受けたコメントは\n自動的に削除されます\n\n※一定数の通報を受けたプレイヤーは\nコメント停止期間が適用されます", "", reportYesNoCallback, "はい", "キャンセル");
				break;
			case "DeleteButton":
				// There is no confirmation step; the page closes only when DeleteMessage reports
				// completion.
				_sender.MessageInfo.DeleteMessage(ContentRoot, () => {
					ContentRoot.BackPage();
				});
				break;
			case "ReplyButton":
				// A reply targets the owner's user board with battle ID 0, so the write page sends
				// no battle_id.
				ContentRoot.PageOpen("RES_ID_UIPageMessageDialog_Write", new UIPageMessageDialog_Write.Sender(new MessageTargetInfo(MessageTargetCodeDiv.User, _sender.MessageInfo.OwnerID, _sender.MessageInfo.OwnerName), 0), true);
				break;
			case "FavoriteButton":
				_sender.MessageInfo.SwitchFovorite(ContentRoot, null);
				break;
			case "MenuButton":
				_isOpenMenu.Value = !_isOpenMenu.Value;
				break;
		}
	}

	protected override void GNaviSetting()
	{
	}

	/// <summary>
	/// battleID is the replay ID from a link. It is first looked up with list_type 0; only a found
	/// battle with ENABLE_VIEW above 0 offers watching.
	/// </summary>
	private void TransitionWatching(string battleID){
		// Declared apart from its assignment because the inner callback later assigns the
		// watching-info sequence to the same variable.
		LoadSequenceHandler loadSequence;
		loadSequence = new LoadSequenceHandler(this.ContentRoot, new ILoadSequenceHandler[]
		{
			new WebAPICallHandler<API_pvp_getBattleList.result>(new Dictionary<string, string>{ { "list_type", 0.ToString() }, { "battle_id", battleID }}, (res) =>
			{
				// An empty list means the ID matched no battle; only the first entry is checked.
				if (res.battleList.Count > 0)
				{	// バトル情報取得成功
					if (res.battleList[0].ENABLE_VIEW > 0)
					{	// 観戦期限が切れていない場合
						// On "Yes" a second sequence fetches the battle info with battle_div set
						// to Watching and unviewed_flg set to "1".
						Action<bool> callback = isYes => {
							if (isYes)
							{
								// システム情報取得
								loadSequence = new LoadSequenceHandler(this.ContentRoot, new ILoadSequenceHandler[]
								{
									new WebAPICallHandler<API_battle_getBattleInfo.result>(new Dictionary<string, string>{ { "battle_div", ((int)Competition_Data.BattleType.Watching).ToString() }, { "battle_id", battleID }, {"unviewed_flg", "1"}}, (battleInfoResult) =>
									{
										// The data is built and saved under "BATTLEINFO" before
										// the screen switch, with this user marked as owner.
										Competition_Data data = new Competition_Data();
										data.SetBattleType(Competition_Data.BattleType.Watching);
										data.SetBattleID(int.Parse(battleID));
										data.IsOwner = true;
										data.BattleInfo = battleInfoResult;
										data.Save("BATTLEINFO");

										SAUISystemManager.setScreenChange("RES_ID_UISCREENMAINGAME");
									}, ContentRoot)
								});
								loadSequence.StartSequence();

							}
						};

						UIPageCommon_YesNoDialog.openDialog(this.ContentRoot, "観戦", "観戦しますか？", "", callback, "はい", "いいえ");
					} else 
					{	// 観戦期限切れ
						UIPageCommon_OkDialog.openDialog(this.ContentRoot, "再生期限が切れています", "再生期間が終了している為、このバトルIDは再生できません。");
					}
				}
				else
				{	// バトル情報取得失敗
					UIPageCommon_OkDialog.openDialog(this.ContentRoot, "リプレイIDが見つかりませんでした", "存在しないリプレイIDです");
				}
			}, this.ContentRoot)
		});
		// Starts the lookup; the dialogs and the screen change all happen in its result callback.
		loadSequence.StartSequence();
	}
}
