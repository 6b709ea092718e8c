/*
 * Shows a scrolling message board for one target, which is either the player's own box or another
 * target such as another user. OpenDialog passes the target in a Sender; UIInit requests
 * resources, subscribes to a reactive target property, waits for loading and then sets that
 * property from the Sender or to a blank target. Each new target shows either the own-box tab row
 * or the other-target tab row, resets the tab highlight and selector positions, and calls Reload.
 * Reload clears the list, waits until the content root is idle and requests the message list with
 * the current target, request division and order division. The results are mapped to MessageInfo
 * objects, block and follow state are kept in step across messages by the same owner, and the
 * cells are built with click handlers. The tab buttons change one division and reload only when it
 * actually changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WeldaNex;
using UniRx;
using UnityEngine;

public class UIPageMessageDialog_MessageView : UIAnimatorPageAppBase {
	/// <summary>
	/// Carries the target into the page; UIInit reads it back through GetSenderObject.
	/// </summary>
	public class Sender : SAUIContentBase.SenderBase {
		public Sender(MessageTargetInfo messageTargetInfo) {
			this.MessageTargetInfo = messageTargetInfo;
		}

		public MessageTargetInfo MessageTargetInfo {
			get;
			private set;
		}
	}
	// 定数
	private const string RES_ID_SCROLL_BAR = "RES_ID_COMMONUI_DECO_SCROLL_01";
	private const string RES_ID_UIOBJECT_MESSAGECELL = "RES_ID_UIOBJECT_MESSAGECELL";
	private const string RES_ID_DIALOG = "RES_ID_UIPAGEMESSAGEDIALOG_MESSAGEVIEW";

	[SerializeField]
	private UITemplate_ScrollViewGenerator _scrollViewGenerator;
	/// <summary>
	/// Each non-null value assigned here resets the tabs and reloads through the subscription set
	/// up in UIInit; it is written from UIInit and from the select-target dialog's callback.
	/// </summary>
	private readonly ReactiveProperty<MessageTargetInfo> _messageTargetInfoProperty = new ReactiveProperty<MessageTargetInfo>();
	[SerializeField]
	private UILabel _targetLabel;
	[SerializeField]
	private UILabel _targetDivLabel;

	[SerializeField]
	private UnityEngine.GameObject _myMessageBoxTabView;
	[SerializeField]
	private UnityEngine.Transform _myMessageBoxTabSelectorTransform;

	[SerializeField]
	private UnityEngine.GameObject _otherMessageBoxTabView;
	[SerializeField]
	private UnityEngine.Transform _otherMessageBoxTabSelectorTransform;

	[SerializeField]
	private Transform _myMessageBoxSelecterBasePositionTransform;
	[SerializeField]
	private Transform _otherMessageBoxTabSelectorBasePositionTransform;

	[SerializeField]
	private UILabel _tabLabel_MyTimeLine;
	[SerializeField]
	private UILabel _tabLabel_ToMe;
	[SerializeField]
	private UILabel _tabLabel_FromMe;
	[SerializeField]
	private UILabel _tabLabel_MyFavorite;
	[SerializeField]
	private UILabel _tabLabel_OrderLatest;
	[SerializeField]
	private UILabel _tabLabel_OrderFovorite;

	/// <summary>
	/// Holds all six tab labels so that one loop can highlight the chosen tab and dim the others.
	/// </summary>
	private List<UILabel> _tabLabelList = new List<UILabel>();
	private UIPageMessageDialog_MessageView.Sender _sender;

	/// <summary>
	/// Runs in the field initializer when the component is created; int.Parse throws if the user ID
	/// is empty or not numeric.
	/// </summary>
	private int _ownerUserID = int.Parse(AccountManager.UserID);
	/// <summary>
	/// Assigned once in UIInit from the first target shown.
	/// </summary>
	private MessageTargetInfo _defaultMessageTargetInfo;
	/// <summary>
	/// Overwritten on each target change: TimeLine for the own box, FromTargetAndToTarget
	/// otherwise.
	/// </summary>
	private UIPageMessageDialog_MessageView.RequestDiv _requestDiv = UIPageMessageDialog_MessageView.RequestDiv.TimeLine;
	private UIPageMessageDialog_MessageView.OtherDiv _otherDiv;
	/// <summary>
	/// Replaced as a whole by each API result and read by GenerateScrollView to build cells.
	/// </summary>
	private List<MessageInfo> _messageInfoList = new List<MessageInfo>();
	/// <summary>
	/// Holds the subscriptions that link messages by the same owner; Reload disposes it and creates
	/// a fresh one, so links from an earlier list end.
	/// </summary>
	private CompositeDisposable _disposable;
	private static readonly Color _tabOnLabelColor = new Color(1f, 0.7058824f, 0f);
	private static readonly Color _tabOffLabelColor = new Color(1f, 1f, 1f);

	/// <summary>
	/// Sent as its integer in request_div: FromTarget 0, ToTarget 1, FromTargetAndToTarget 2,
	/// TimeLine 3, Fovorite 4.
	/// </summary>
	public enum RequestDiv {
		FromTarget,
		ToTarget,
		FromTargetAndToTarget,
		TimeLine,
		Fovorite
	}

	/// <summary>
	/// Sent as its integer in order_div: Latest 0, Fovorite 1.
	/// </summary>
	public enum OtherDiv {
		Latest,
		Fovorite
	}

	/// <summary>
	/// Opens the dialog as an over-frame page when the root is an SAUIOverFrameManager and as a
	/// normal page otherwise; on failure it logs an error and returns false.
	/// </summary>
	public static bool OpenDialog(SAUIContentManager contentRoot, MessageTargetInfo messageTargetInfo) {
		SAUIOverFrameManager saUIOverFrameManager = contentRoot as SAUIOverFrameManager;
		bool result = false;
		UIPageMessageDialog_MessageView.Sender sender = new UIPageMessageDialog_MessageView.Sender(messageTargetInfo);
		if (saUIOverFrameManager != null) {
			result = saUIOverFrameManager.PageOpenOverFrame(UIPageMessageDialog_MessageView.RES_ID_DIALOG, sender);
		}
		else {
			result = contentRoot.PageOpen(UIPageMessageDialog_MessageView.RES_ID_DIALOG, sender, true, true, null);
		}
		if (!result) {
			AppDebug.LogError("UIPageMessageDialog_MessageView.OpenDialog: ダイアログのオープンに失敗", 0);
		}
		return result;
	}

	protected override IEnumerator UIInit() {
		this._sender = base.GetSenderObject<UIPageMessageDialog_MessageView.Sender>();
		// Both resources are requested here and awaited below, before the target is set and any
		// Reload calls Loader.Get on them.
		Loader.Request<GameObject>(RES_ID_UIOBJECT_MESSAGECELL);
		Loader.Request<SAResourceManager.SpritePair>(RES_ID_SCROLL_BAR);
		this._tabLabelList = new List<UILabel> {
			this._tabLabel_MyTimeLine,
			this._tabLabel_ToMe,
			this._tabLabel_FromMe,
			this._tabLabel_MyFavorite,
			this._tabLabel_OrderLatest,
			this._tabLabel_OrderFovorite
		};
		// Each base position takes x from its base-position transform and y from the selector's
		// current y, with z 0; every target change puts the selectors back there.
		Vector3 myMessageBoxSelecterBasePosition = new Vector3(this._myMessageBoxSelecterBasePositionTransform.localPosition.x, this._myMessageBoxTabSelectorTransform.localPosition.y);
		Vector3 otherMessageBoxSelecterBasePosition = new Vector3(this._otherMessageBoxTabSelectorBasePositionTransform.localPosition.x, this._otherMessageBoxTabSelectorTransform.localPosition.y);
		// The subscription is registered before any value is assigned, so the first assignment
		// after loading triggers it; null values are filtered out.
		this._messageTargetInfoProperty.WhereNotNull<MessageTargetInfo>().Subscribe(delegate(MessageTargetInfo targetInfo) {
			// The target counts as the player's own box when its kind is Mine, or when it is a
			// User whose code equals the parsed user ID; for example user ID "500" with a User
			// target of 500 is the own box.
			bool targetIsPlayUser = targetInfo.TargetCodeDiv == MessageTargetCodeDiv.Mine || (targetInfo.TargetCodeDiv == MessageTargetCodeDiv.User && int.Parse(AccountManager.UserID) == targetInfo.TargetCode);
			this._myMessageBoxTabView.SetActive(targetIsPlayUser);
			this._otherMessageBoxTabView.SetActive(!targetIsPlayUser);
			this._tabLabelList.ForEach(delegate(UILabel label) {
				// The own box starts with the timeline tab highlighted, while other targets start
				// with the latest-order tab.
				label.color = ((!(label == (targetIsPlayUser ? this._tabLabel_MyTimeLine : this._tabLabel_OrderLatest))) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			this._requestDiv = ((!targetIsPlayUser) ? UIPageMessageDialog_MessageView.RequestDiv.FromTargetAndToTarget : UIPageMessageDialog_MessageView.RequestDiv.TimeLine);
			this._otherDiv = UIPageMessageDialog_MessageView.OtherDiv.Latest;
			this._myMessageBoxTabSelectorTransform.localPosition = myMessageBoxSelecterBasePosition;
			this._otherMessageBoxTabSelectorTransform.localPosition = otherMessageBoxSelecterBasePosition;
			this.Reload((int)targetInfo.TargetCodeDiv, targetInfo.TargetCode);
			this._targetLabel.text = targetInfo.TargetName;
			this._targetDivLabel.text = targetInfo.TargetDivName;
		});
		// Resumes only once the loader reports that all requested resources have finished.
		yield return new WaitWhile(() => !Loader.IsLoadEnd);
		if (this._sender == null || this._sender.MessageTargetInfo == null) {
			// A missing Sender or target falls back to a new MessageTargetInfo, which is non-null
			// and so still triggers the subscription.
			this._messageTargetInfoProperty.Value = new MessageTargetInfo();
		}
		else {
			this._messageTargetInfoProperty.Value = this._sender.MessageTargetInfo;
		}
		this._defaultMessageTargetInfo = this._messageTargetInfoProperty.Value;
		yield break;
	}

	private void GenerateScrollView() {
		// Messages are passed as a list of objects, and each generated cell is then cast to
		// UIObject_MessageCell for its button streams.
		this._scrollViewGenerator.SetUp(Loader.Get<GameObject>(RES_ID_UIOBJECT_MESSAGECELL), this._messageInfoList.Cast<object>().ToList<object>(), Loader.Get<SAResourceManager.SpritePair>(RES_ID_SCROLL_BAR), null);
		(from cell in this._scrollViewGenerator.ScrollCellGenerator.CellList
		select cell as UIObject_MessageCell).ForEach(delegate(UIObject_MessageCell cell) {
			// Each subscription is tied to both the cell's and this page's lifetime and ends when
			// either is destroyed.
			cell.OnClickCellButtonObservable.Subscribe(this.OnClickCellButton).AddTo(cell).AddTo(this);
			cell.OnClickFavoriteButtonObservable.Subscribe(this.OnClickFavoriteButton).AddTo(cell).AddTo(this);
		});
	}

	private void OnClickCellButton(MessageInfo messageInfo) {
		// Taps are ignored while the content root is not idle, such as during a page transition or
		// a load.
		if (!this.ContentRoot.IsStateIdle) {
			return;
		}
		this.ContentRoot.PageOpen("RES_ID_UIPageMessageDialog_ShowDetail", new UIPageMessageDialog_ShowDetail.Sender(messageInfo), true, true, null);
	}

	private void OnClickFavoriteButton(MessageInfo messageInfo) {
		messageInfo.SwitchFovorite(this.ContentRoot, null);
	}

	protected override void UIInitEnd() {
		base.UIInitEnd();
	}

	protected override void UIUpdate() {
		base.UIUpdate();
	}


	protected override void UIButtonClicked(UIButton btn) {
		SADebug.Log(btn.name, 0);
		// Buttons are dispatched by GameObject name; names not listed here do nothing.
		switch (btn.name) {
		case "OpenSelectDialogButton":
			// The selection callback writes the target property, which resets the tabs and reloads
			// through the UIInit subscription.
			this.ContentRoot.PageOpen("RES_ID_UIPageMessageDialog_SelectTarget", new UIPageMessageDialog_SelectTarget.Sender(this._messageTargetInfoProperty.Value, true, delegate(MessageTargetInfo select) {
				this._messageTargetInfoProperty.Value = select;
			}), true, true, null);
			break;
		case "ReloadButton":
			// Reloads with the current target and divisions unchanged.
			this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			break;
		// Each of the four own-box tab cases highlights its label, moves the selector to the
		// pressed button's x while keeping its y, and reloads only if the request division
		// changes, so tapping the active tab sends no request.
		case "ToTimeLineButton":
			this._tabLabelList.ForEach(delegate(UILabel label) {
				// unity labelの設定色
				label.color = ((!(label == this._tabLabel_MyTimeLine)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			// タブ選択位置の設定
			this._myMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._myMessageBoxTabSelectorTransform.localPosition.y);
			// タイムラインが選択された場合
			if (this._requestDiv != UIPageMessageDialog_MessageView.RequestDiv.TimeLine) {
				// タイムラインモードを設定
				this._requestDiv = UIPageMessageDialog_MessageView.RequestDiv.TimeLine;
				// 再度ロ〜ド
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		case "ToMeButton":
			// ボタンを変更
			this._tabLabelList.ForEach(delegate(UILabel label) {
				label.color = ((!(label == this._tabLabel_ToMe)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			// 位置も変更
			this._myMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._myMessageBoxTabSelectorTransform.localPosition.y);
			// リクエスト種別が変更された場合
			if (this._requestDiv != UIPageMessageDialog_MessageView.RequestDiv.ToTarget) {
				// リクエスト種別を変更
				this._requestDiv = UIPageMessageDialog_MessageView.RequestDiv.ToTarget;
				// 再ロードを実行
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		case "FromMeButton":
			// 選択したボタンを変更
			this._tabLabelList.ForEach(delegate(UILabel label) {
				label.color = ((!(label == this._tabLabel_FromMe)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			// 引数で渡されたボタンの横位置に合わせる
			this._myMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._myMessageBoxTabSelectorTransform.localPosition.y);
			if (this._requestDiv != UIPageMessageDialog_MessageView.RequestDiv.FromTarget) {
				// リクエストモードを変更
				this._requestDiv = UIPageMessageDialog_MessageView.RequestDiv.FromTarget;
				// リロードをする
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		case "GetFovoriteListButton":
			// ボタンのオンオフを設定する
			this._tabLabelList.ForEach(delegate(UILabel label) {
				label.color = ((!(label == this._tabLabel_MyFavorite)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			this._myMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._myMessageBoxTabSelectorTransform.localPosition.y);
			if (this._requestDiv != UIPageMessageDialog_MessageView.RequestDiv.Fovorite) {
				this._requestDiv = UIPageMessageDialog_MessageView.RequestDiv.Fovorite;
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		// The two order tabs work the same way but change only the order division and the
		// other-target selector, leaving the request division as it is.
		case "OtherByLatestButton":
			this._tabLabelList.ForEach(delegate(UILabel label) {
				label.color = ((!(label == this._tabLabel_OrderLatest)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			this._otherMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._otherMessageBoxTabSelectorTransform.localPosition.y);
			if (this._otherDiv != UIPageMessageDialog_MessageView.OtherDiv.Latest) {
				this._otherDiv = UIPageMessageDialog_MessageView.OtherDiv.Latest;
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		case "OtherByFavoriteButton":
			this._tabLabelList.ForEach(delegate(UILabel label) {
				label.color = ((!(label == this._tabLabel_OrderFovorite)) ? UIPageMessageDialog_MessageView._tabOffLabelColor : UIPageMessageDialog_MessageView._tabOnLabelColor);
			});
			this._otherMessageBoxTabSelectorTransform.localPosition = new Vector3(btn.transform.localPosition.x, this._otherMessageBoxTabSelectorTransform.localPosition.y);
			if (this._otherDiv != UIPageMessageDialog_MessageView.OtherDiv.Fovorite) {
				this._otherDiv = UIPageMessageDialog_MessageView.OtherDiv.Fovorite;
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}
			break;
		case "LobiButton":
			CommunityBridge.officialCommunityHandler();
			break;
		case "CloseButton":
			this.ContentRoot.BackPage();
			break;
		case "WriteButton":
			// The callback handed to the write dialog reloads the list with the current target and
			// divisions.
			this.ContentRoot.PageOpen("RES_ID_UIPageMessageDialog_Write", new UIPageMessageDialog_Write.Sender(this._messageTargetInfoProperty.Value, delegate {
				this.Reload((int)this._messageTargetInfoProperty.Value.TargetCodeDiv, this._messageTargetInfoProperty.Value.TargetCode);
			}, 0), true, true, null);
			break;
		}
	}

	/// <summary>
	/// The request is built from the target property's current value rather than from the two
	/// arguments.
	/// </summary>
	public void Reload(int bbsType, int targetCd){
		// Disposing drops the owner links of the previous list before the new one is built.
		if (this._disposable != null) {
			this._disposable.Dispose();
			this._disposable = null;
		}
		this._disposable = new CompositeDisposable();
		// An empty list is set up at once, so the old cells are cleared while the request is
		// pending.
		this._scrollViewGenerator.SetUp(Loader.Get<GameObject>(RES_ID_UIOBJECT_MESSAGECELL), EnumerableGenerator.Empty<object>().ToList<object>(), Loader.Get<SAResourceManager.SpritePair>(RES_ID_SCROLL_BAR), null);
		// The request is deferred until the content root is idle.
		SAUtility.waitConditionsComplete(() => {
			return this.ContentRoot.IsStateIdle;
		}, delegate {
			Dictionary<string, string> param = new Dictionary<string, string>();
			// Values are read when the request runs; for example a User target of 500 on the
			// from-me tab with latest order gives target_cd "500", request_div "0" and order_div
			// "0".
			param.Add("bbs_type", ((int)this._messageTargetInfoProperty.Value.TargetCodeDiv).ToString());
			param.Add("target_cd", this._messageTargetInfoProperty.Value.TargetCode.ToString());
			param.Add("request_div", ((int)this._requestDiv).ToString());
			param.Add("order_div", ((int)this._otherDiv).ToString());
			// メッセージ一覧のリクエストを実行
			LoadSequenceHandler loadSequenceHandler = new LoadSequenceHandler(this.ContentRoot, this.GenerateScrollView, new ILoadSequenceHandler[] {
					new WebAPICallHandler<API_bbs_getMessageList.result>(param, delegate(API_bbs_getMessageList.result result) {
						// 取得結果含めて、その先の設定処理を実行
						this._messageInfoList = result.BbsList.Select(b => MessageInfoMapper.ToMessageInfo(b, this._messageTargetInfoProperty.Value.TargetCodeDiv, result.TARGET_NAME)).ToList<MessageInfo>();
						// Messages are grouped by OwnerID; when any message in a group changes its
						// block flag, that value is copied to the other messages in the group, and
						// only those holding a different value are written. For example, if owner
						// 7 has messages A and B and A becomes blockable, B is set blockable too.
						this._messageInfoList.GroupBy<MessageInfo, int>(info => info.OwnerID).ForEach(delegate(IGrouping<int, MessageInfo> group) {
							group.Select(info => info.OnChangeIsCanBlockObservable).Merge<bool>().Subscribe(delegate(bool isCanBlock) {
								group.Where(info => info.IsCanBlock != isCanBlock).ForEach(delegate(MessageInfo info) {
									info.IsCanBlock = isCanBlock;
								});
							}).AddTo(this._disposable);
							// Follow status is synced across each owner's messages in the same
							// way.
							group.Select(info => info.OnChangeOwnerFollowStatus).Merge<MessageInfo.FollowStatus>().Subscribe(delegate(MessageInfo.FollowStatus followState) {
								group.Where(info => info.OwnerFollowStatus != followState).ForEach(delegate(MessageInfo info) {
									info.OwnerFollowStatus = followState;
								});
							}).AddTo(this._disposable);
						});
					}, this.ContentRoot)
				});
			// Starts the sequence built above, which holds the message-list call whose handler
			// fills the list, with GenerateScrollView passed in as well.
			loadSequenceHandler.StartSequence();
		});
	}
	protected override void GNaviSetting() {
	}
}
