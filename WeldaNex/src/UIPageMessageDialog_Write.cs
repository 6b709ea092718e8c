/*
 * Composes and posts a message to a board target, with an optional copy to Twitter. Sender carries
 * the default text, an optional image, the target, a flag, a post callback and a battle ID;
 * OpenDialog opens the page on an over-frame manager when it can. UIInit links the write button to
 * the input, shows the target through a reactive property, waits for Loader, then sets the Twitter
 * toggles from the token state and sizes the image preview. PostButton screens the text first,
 * then runs the board post and optional tweet as one load sequence. It shows the result and, after
 * the page closes, calls OnPostMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using UnityEngine;
using WeldaNex;

public class UIPageMessageDialog_Write : UIAnimatorPageAppBase
{
	const string RES_ID_DIALOG = "RES_ID_UIPAGEMESSAGEDIALOG_WRITE";

	/// <summary>
	/// The base resolution is used only as the aspect-ratio reference for sizing the preview
	/// texture.
	/// </summary>
	const int APPLI_BASE_WIDTH = 640;

	const int APPLI_BASE_HEIGHT = 1136;


	/// <summary>
	/// Each constructor calls Init: isPermissionTargetChange defaults to true, a missing callback
	/// to SAStubs.Nop, and missing text or texture to null. OnPostMessage is therefore null only if
	/// a caller passes null.
	/// </summary>
	public class Sender : SAUIContentBase.SenderBase
	{
		public string DefaultMessage
		{
			get;
			private set;
		}

		public Texture2D TwitterPostTexture
		{
			get;
			private set;
		}

		public MessageTargetInfo MessageTargetInfo
		{
			get;
			private set;
		}

		public bool IsPermissionTargetChange
		{
			get;
			private set;
		}

		public Action OnPostMessage
		{
			get;
			private set;
		}
		
		public int BettleID
		{
			get;
			private set;
		}

		public Sender(string defaultMessage, Texture2D twitterPostTexture, MessageTargetInfo messageTargetInfo, bool isPermissionTargetChange, Action onPostMessage, int battleID = 0)
		{
			Init(defaultMessage, twitterPostTexture, messageTargetInfo, isPermissionTargetChange, onPostMessage, battleID);
		}

		public Sender(string defaultMessage, Texture2D twitterPostTexture, MessageTargetInfo messageTargetInfo, bool isPermissionTargetChange, int battleID = 0)
		{
			Init(defaultMessage, twitterPostTexture, messageTargetInfo, isPermissionTargetChange, SAStubs.Nop, battleID);
		}

		public Sender(string defaultMessage, Texture2D twitterPostTexture, MessageTargetInfo messageTargetInfo, Action onPostMessage, int battleID = 0)
		{
			Init(defaultMessage, twitterPostTexture, messageTargetInfo, true, onPostMessage, battleID);
		}

		public Sender(string defaultMessage, Texture2D twitterPostTexture, MessageTargetInfo messageTargetInfo, int battleID = 0)
		{
			Init(defaultMessage, twitterPostTexture, messageTargetInfo, true, SAStubs.Nop, battleID);
		}

		public Sender(string defaultMessage, MessageTargetInfo messageTargetInfo, bool isPermissionTargetChange, Action onPostMessage, int battleID = 0)
		{
			Init(defaultMessage, null, messageTargetInfo, isPermissionTargetChange, onPostMessage, battleID);
		}

		public Sender(string defaultMessage, MessageTargetInfo messageTargetInfo, bool isPermissionTargetChange, int battleID = 0)
		{
			Init(defaultMessage, null, messageTargetInfo, isPermissionTargetChange, SAStubs.Nop, battleID);
		}

		public Sender(string defaultMessage, MessageTargetInfo messageTargetInfo, Action onPostMessage, int battleID = 0)
		{
			Init(defaultMessage, null, messageTargetInfo, true, onPostMessage, battleID);
		}

		public Sender(string defaultMessage, MessageTargetInfo messageTargetInfo, int battleID = 0)
		{
			Init(defaultMessage, null, messageTargetInfo, true, SAStubs.Nop, battleID);
		}

		public Sender(MessageTargetInfo messageTargetInfo, Action onPostMessage, int battleID = 0)
		{
			Init(null, null, messageTargetInfo, true, onPostMessage, battleID);
		}

		public Sender(MessageTargetInfo messageTargetInfo, int battleID = 0)
		{
			Init(null, null, messageTargetInfo, true, SAStubs.Nop, battleID);
		}

		private void Init(string defaultMessage, UnityEngine.Texture2D twitterPostTexture, MessageTargetInfo messageTargetInfo, bool isPermissionTargetChange, Action onPostMessage, int battleID = 0)
		{
			this.DefaultMessage = defaultMessage;
			this.TwitterPostTexture = twitterPostTexture;
			this.MessageTargetInfo = messageTargetInfo;
			this.IsPermissionTargetChange = isPermissionTargetChange;
			this.OnPostMessage = onPostMessage;
			this.BettleID = battleID;
		}
	}

	[SerializeField]
	UIInput _messageInput;

	[SerializeField]
	UILabel _targetLabel;

	[SerializeField]
	UIWidget _twitterSettingViewWidget;

	[SerializeField]
	UIToggle _twitterToggle;

	[SerializeField]
	UILabel _twitterToggleLabel;

	[SerializeField]
	UIButton _twitterToggleButton;

	[SerializeField]
	UIWidget _twitterPostTextureToggleWidget;

	[SerializeField]
	UIToggle _twitterPostTextureToggle;

	[SerializeField]
	UIButton _twitterPostTextureToggleButton;

	[SerializeField]
	UIButton _openSelectDialogButton;

	/// <summary>
	/// Set from the sender's texture in UIInit; the post step PNG-encodes it for the tweet.
	/// </summary>
	[SerializeField]
	[Disable()]
	Texture2D _tweetTexture;

	[SerializeField]
	UITexture _previewTexture;



	[SerializeField]
	UIButton _writeButton;
	
	[SerializeField]
	UIButton _setting;

	/// <summary>
	/// Holds the current target. It starts null, which WhereNotNull keeps away from the label, and
	/// OpenSelectDialogButton replaces it.
	/// </summary>
	ReactiveProperty<MessageTargetInfo> _messageTargetInfoProperty = new ReactiveProperty<MessageTargetInfo>();



	Sender _sender;

    /// <summary>
    /// Uses PageOpenOverFrame when contentRoot is an SAUIOverFrameManager, and plain PageOpen
    /// otherwise. A failure is logged and returned as false.
    /// </summary>
    public static bool OpenDialog(SAUIContentManager contentRoot, Sender sender)
    {
		SAUIOverFrameManager overFrameManager = contentRoot as SAUIOverFrameManager;

		bool isSuccess = false;
		if(overFrameManager != null)
		{
			isSuccess = overFrameManager.PageOpenOverFrame(RES_ID_DIALOG, sender);
		}
		else
		{
			isSuccess = contentRoot.PageOpen(RES_ID_DIALOG, sender);
		}

		if(!isSuccess)
		{
			AppDebug.LogError("UIPageMessageDialog_Write.OpenDialog: ダイアログのオープンに失敗");
		}

		return isSuccess;
    }





    protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<Sender>();

		// From here on the write button is enabled only while the input holds text.
		_messageInput.onChange.Add(new EventDelegate(() => {
			_writeButton.isEnabled = !string.IsNullOrEmpty(_messageInput.value);
		}));

		// The initial state comes straight from DefaultMessage, so a null or empty default starts
		// the button disabled.
		_writeButton.isEnabled = !string.IsNullOrEmpty(_sender.DefaultMessage);

		_messageTargetInfoProperty.WhereNotNull().Subscribe(targetInfo => {
			_targetLabel.text = targetInfo.BBSName;
		});

		_messageInput.value = _sender.DefaultMessage;

		// The target and the Twitter controls are set only after Loader reports that loading has
		// finished.
		yield return new WaitWhile(() => !Loader.IsLoadEnd);

		// 引数がおかしい場合はPrivateを設定
		if(_sender == null || _sender.MessageTargetInfo == null)
		{
			_messageTargetInfoProperty.Value = new MessageTargetInfo();
		}
		else
		{
			_messageTargetInfoProperty.Value = _sender.MessageTargetInfo;
		}
		

		// The toggle is on only when an access token is enabled and the saved setting is on. Its
		// handler is registered after this assignment, so the initial value does not write back to
		// the setting; later user changes do.
		_twitterToggle.value = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable && AccountManager.IsTwitterPostSetting;
		_twitterToggle.onChange.Add(new EventDelegate(() => {
			AccountManager.IsTwitterPostSetting = _twitterToggle.value;
		}));

		_twitterToggleButton.isEnabled = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable;

		// Attaching the image requires both an enabled token and a texture in the sender.
		_twitterPostTextureToggle.value = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable && _sender.TwitterPostTexture != null;
		_twitterPostTextureToggleButton.isEnabled = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable && _sender.TwitterPostTexture != null;

		// Controls that can't be used are dimmed to half alpha.
		_twitterSettingViewWidget.alpha = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable ? 1.0f : 0.5f;
		_twitterPostTextureToggleWidget.alpha = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable && _sender.TwitterPostTexture != null ? 1.0f : 0.5f;
		_twitterToggleLabel.text = TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable ? "Twitterにも投稿" : "Twitterにも投稿\n(アカウント連携で使用可能)";
		_tweetTexture = _sender.TwitterPostTexture;

		// The setting button is shown only when a positive battle ID was passed.
		_setting.gameObject.SetActive(_sender.BettleID > 0);

		if(_sender.TwitterPostTexture != null)
		{
			_previewTexture.mainTexture = _sender.TwitterPostTexture;

			// Fits the preview to the 640:1136 base ratio, about 0.563. A 1280x720 texture (1.778,
			// wider) sets width = 1280*1136/720 = 2019. A 720x1280 texture (0.5625, narrower) sets
			// height = 1280*640/720 = 1137. Integer division truncates.
			float perAppli = (float)APPLI_BASE_WIDTH / APPLI_BASE_HEIGHT;
            float perScreen = (float)_sender.TwitterPostTexture.width / _sender.TwitterPostTexture.height;

            if (perAppli < perScreen)
            {
                _previewTexture.width = _sender.TwitterPostTexture.width * APPLI_BASE_HEIGHT / _sender.TwitterPostTexture.height;
            }
            else
            {
                _previewTexture.height = _sender.TwitterPostTexture.height * APPLI_BASE_WIDTH / _sender.TwitterPostTexture.width;
            }
		}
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
		switch (btn.name)
		{
			case "OpenSelectDialogButton":
				// The selection page starts from the sender's original target. Its result replaces
				// the property, which updates the label and the bbs_type and target_cd used for
				// the post.
				ContentRoot.PageOpen("RES_ID_UIPageMessageDialog_SelectTarget", new UIPageMessageDialog_SelectTarget.Sender(_sender.MessageTargetInfo, false, select => {
					_messageTargetInfoProperty.Value = select;
				}), true);
				break;
			case "PostButton":

				// Written by the API result handler and read by the completion callback, which
				// runs after every handler in the sequence has finished.
				bool isSuccess = false;
				API_common.errorInfo errorInfo = null;      //!< 失敗時のエラー

				// Only a CHECK_RESULT of OK posts. Any other result waits until the content root
				// is idle and then shows a failure dialog.
				StringManager.checkNameString(_messageInput.value, (StringManager.CHECK_RESULT resultStatus, string resultString) => {
					if(resultStatus == StringManager.CHECK_RESULT.OK) {
						List<ILoadSequenceHandler> sequenceList = new List<ILoadSequenceHandler>();

						// battle_id is added to the request only when the sender's battle ID is
						// nonzero.
						sequenceList.Add(new WebAPICallHandler<API_bbs_sendMessage.result>(
							  SAUtility.chain(new Dictionary<string, string>
							  {
								  { "bbs_type" , ((int)_messageTargetInfoProperty.Value.TargetCodeDiv).ToString() },
								  { "target_cd" , _messageTargetInfoProperty.Value.TargetCode.ToString() },
								  { "body" , _messageInput.value }
							  }, dic => {
								  if(this._sender.BettleID != 0)
								  {
									  dic.Add("battle_id", this._sender.BettleID.ToString());
								  }
							  }),
			                   result =>
			                   {
				                   // Only a SuccessFlg of 1 counts as success; the error info is
				                   // kept for the failure dialog.
				                   isSuccess = result.SuccessFlg == 1;
								   errorInfo = result.ErrorInfo;
			                   }, ContentRoot));

						// The tweet is queued after the board post and only when the token is
						// enabled and the toggle is on. Its text is the message, a blank line, a
						// fixed hashtag and a hashtag of the board name. The image is attached
						// only when _tweetTexture is set.
						if(TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable && _twitterToggle.value)
						{
							byte[] texBinary = null;
							if(_tweetTexture != null)
							{
								texBinary = _tweetTexture.EncodeToPNG();
							}

							sequenceList.Add(new ObservableHandler<Unit>(
								TwitterConnector.Twitter.APIWapper.PostTweet.PostTweetAsObservable(_messageInput.value + "\n\n#ライバルアリーナ #" + _sender.MessageTargetInfo.BBSName, texBinary, null),
								"Twitterへの投稿に失敗しました。リトライしますか？", ContentRoot));
						}

						// Runs once the sequence ends. On failure the dialog title and text come
						// from the board post's error info.
						LoadSequenceHandler loadSequence = new LoadSequenceHandler(ContentRoot, () =>
						{
							Action closeAction = () => 
							{
								// Closing waits until the content root is idle with this page
								// current. Then it goes back a page and calls OnPostMessage, so
								// the callback runs after this page has closed.
								SAUtility.waitConditionsComplete(
									() => {
										return ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this);
									},
									() => {
										ContentRoot.BackPage();
										_sender.OnPostMessage();
									}
								);
								
							};
							UIPageCommon_OkDialog.openDialog(ContentRoot, isSuccess ? "投稿完了" : errorInfo.errorTitle, isSuccess ? "コメント投稿完了しました" : errorInfo.errorMessage, false, closeAction);
							
						}, sequenceList.ToArray());
						loadSequence.StartSequence();
					} else {

						SAUtility.waitConditionsComplete(
							() => {
								return ContentRoot.IsStateIdle;
							},
							() => {
								UIPageCommon_OkDialog.openDialog(ContentRoot, "投稿失敗", "不適切な言葉が使用されています");
							}
						);

					}
				});
				break;
			case "CloseButton":
				ContentRoot.BackPage();
				break;
			case "SettingButton":
				// Opens the greeting settings page, reachable only when a battle ID made the
				// setting button visible.
				ContentRoot.PageOpen("RES_ID_UIPAGECOMMON_GREETINGSETTING", true);
				break;
        	}
    	}

    	protected override void GNaviSetting()
    	{
    	}
}
