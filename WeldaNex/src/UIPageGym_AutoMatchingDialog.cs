/*
 * Shows a choice among automatic-management policies for a gym, worded for either the gym owner
 * (MASTER) or a member (DISCIPLE), and sends the chosen policy to the server. UIInit loads the
 * character sprite, then fills every label from wordList, using the sender's Type as the column
 * and its Div as the starting selection. Clicking a listed button moves the selection held in
 * _selectDiv. The close button submits it through SetEdit for MASTER or SetAgent otherwise, and on
 * success stores it on ContentRoot.Stack and goes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;

public class UIPageGym_AutoMatchingDialog : UIAnimatorPageAppBase
{
	// ===========================================================
	// Constant members
	// ===========================================================
	private const string CHARACTER_ID = "RES_ID_I90400003_TIPS";

	// ===========================================================
	// Fields
	// ===========================================================
	[SerializeField]
	private List<UIButton> _buttonList = new List<UIButton>();
	[SerializeField]
	private UILabel _titleLabel;
	[SerializeField]
	private UISprite _charaSprite;
	[SerializeField]
	private UILabel _labelCharaText;
	[SerializeField]
	private UILabel _labelDetail;
	/// <summary>
	/// Supplied by the opening page: Type picks the wordList column, Div the initial selection and
	/// GymID the gym for SetEdit.
	/// </summary>
	private Sender _sender;
	/// <summary>
	/// Index of the selected button in _buttonList, which is also the policy value sent to the
	/// server and the offset into the detail rows of wordList.
	/// </summary>
	private int _selectDiv;
	
	// ===========================================================
	// Methods for/from SuperClass/Interfaces
	// ===========================================================
#region UIPageBase
	/// <summary>
	/// Raises the UI init event.
	/// </summary>
	protected override IEnumerator UIInit()
	{
		GetComponent<UIPanel>().alpha = 0.0f;

		_sender = GetSenderObject<Sender>();
		Loader.Request<SAResourceManager.SpritePair>(CHARACTER_ID);

		// Polls once per frame until the loader finishes, because the Get below needs the request
		// to have completed.
		while(!Loader.IsLoadEnd)
		{
			yield return 0;
		}

		Loader.Get<SAResourceManager.SpritePair>(CHARACTER_ID).SetSprite(_charaSprite);

		int nType = (int)_sender.Type;
		_titleLabel.text = wordList[0, nType];
		_labelCharaText.text = wordList[1, nType];
		
		// Button i takes its label from row 2 + i, so four buttons use rows 2 to 5.
		for(int i = 0; i < _buttonList.Count; ++i)
		{
			_buttonList[i].GetComponentInChildren<UILabel>().text = wordList[2 + i, nType];
		}

		// For example, Type DISCIPLE (1) with Div 2 highlights the third button and shows
		// wordList[8, 1] as the detail text.
		_selectDiv = _sender.Div;
		buttonSelect(_buttonList[_selectDiv], true);
		_labelDetail.text = wordList[6 + _sender.Div, nType];

		yield return 0;
	}

	/// <summary>
	/// Raises the UI button clicked event.
	/// </summary>
	/// <param name="btn">Button.</param>
	protected override void UIButtonClicked(UIButton btn)
	{
		// Only closing submits the policy; picking a button only changes the local selection.
		switch(btn.name)
		{		
			case "CloseButton":
				if(_sender.Type == TYPE.MASTER)
				{
					SetEdit();
				}
				else
				{
					SetAgent();
				}
				break;

			case "btInfo":
				string title = _sender.Type == TYPE.MASTER ? "おまかせジム運営" : "おまかせエージェント";
				string text = _sender.Type == TYPE.MASTER ? "自動で入門の受け入れと\n未ログイン門下生の解除を行います。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下の時のみです。" : "ジムの運営をおまかせにしているジムに\n自動で入門手続きをします。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下のジムのみです。";
				UIPageCommon_OkDialog.openDialog(ContentRoot, title, text, false);
				break;
		}

		// Runs after the switch whichever case matched, so any button in _buttonList updates the
		// selection, the sprites and the detail text.
		if(_buttonList.Contains(btn))
		{
			int nType = (int)_sender.Type;
			_selectDiv = _buttonList.IndexOf(btn);
			_labelDetail.text = wordList[6 + _selectDiv, nType];

			foreach(var button in _buttonList)
			{
				buttonSelect(button, button == btn);
			}
		}	
	}
#endregion
	
	// ===========================================================
	// Methods
	// ===========================================================
	/// <summary>
	/// GNaviSettings this instance.
	/// </summary>
	protected override void GNaviSetting()
	{
	}

	/// <summary>
	/// Raises the show end event.
	/// </summary>
	protected override void OnShowEnd()
	{
	}

	/// <summary>
	/// Marks a button as selected or not by swapping its normal sprite between two fixed sprite
	/// names.
	/// </summary>
	private void buttonSelect(UIButton button, bool isSelect)
	{
		button.normalSprite = isSelect ? "CommonUI_btn_03" : "CommonUI_btn_04";
	}

	/// <summary>
	/// Sends the selection as the member's agent policy. On success it stores the index under
	/// AGENT_POLICY on ContentRoot.Stack and returns to the previous page.
	/// </summary>
	private void SetAgent()
	{
		LoadSequenceHandler sequence = new LoadSequenceHandler(ContentRoot, 
		                                                       new WebAPICallHandler<API_gym_setAgent.result>(
			new Dictionary<string, string>{ {"policy", _selectDiv.ToString()} }, 
			(result) => 
			{
				// A positive error code counts as failure: the server's message is shown, and its
				// dialog callback waits until the root is idle with this page current before
				// switching to the my-page screen.
				if(result.ErrorInfo.errorCode > 0) 
				{
					System.Action onError = () => 
					{
						SAUtility.waitConditionsComplete(
							() => this.ContentRoot.IsStateIdle && this.ContentRoot.IsCurrent(this), 
							() => {
								SAUISystemManager.setScreenChange(UIPageManager.UISCREENMYPAGE_ID);
							});
					};

					UIPageCommon_OkDialog.openDialog(ContentRoot, result.ErrorInfo.errorTitle, result.ErrorInfo.errorMessage, false, onError);   
					return;
				}

				ContentRoot.Stack.set("AGENT_POLICY", _selectDiv);
				ContentRoot.BackPage();
			}, 
			ContentRoot)
		);

		sequence.StartSequence();
	}

	/// <summary>
	/// Same flow as SetAgent, but it sends gym_id with the policy to the gym edit API and stores
	/// the index under GYM_POLICY.
	/// </summary>
	private void SetEdit()
	{
		LoadSequenceHandler sequence = new LoadSequenceHandler(ContentRoot, 
		                                                       new WebAPICallHandler<API_gym_edit.result>(
			new Dictionary<string, string>{ {"gym_id", _sender.GymID.ToString()}, {"policy", _selectDiv.ToString()} }, 
			(result) => 
			{
				if(result.ErrorInfo.errorCode > 0) 
				{
					System.Action onError = () => 
					{
						SAUtility.waitConditionsComplete(
							() => this.ContentRoot.IsStateIdle && this.ContentRoot.IsCurrent(this), 
							() => {
								SAUISystemManager.setScreenChange(UIPageManager.UISCREENMYPAGE_ID);
							});
					};

					UIPageCommon_OkDialog.openDialog(ContentRoot, result.ErrorInfo.errorTitle, result.ErrorInfo.errorMessage, false, onError);   
					return;
				}

				ContentRoot.Stack.set("GYM_POLICY", _selectDiv);
				ContentRoot.BackPage();
			}, 
			ContentRoot)
		);

		sequence.StartSequence();
	}

	// ===========================================================
	// Enum/Const
	// ===========================================================
	public class Sender : SAUIContentBase.SenderBase
	{
		public TYPE Type { get; set; }
		public int GymID { get; set; }
		public int Div { get; set; }
	}

	public enum TYPE
	{
		MASTER,
		DISCIPLE
	}

	/// <summary>
	/// Rows are kinds of text and columns are TYPE values: row 0 is the title, row 1 the character
	/// text, rows 2 to 5 the button labels and rows 6 to 9 the detail text for selections 0 to 3.
	/// </summary>
	private string[,] wordList = 
	{
		{"おまかせジム運営", "おまかせエージェント"},
		{"門下生の入門判定や解除をジム管理協会に任せることができます。\nおまかせタイプによって運営方法が変わりますよ。", "ジムへの入門や脱退をジム管理協会に任せることができます。\n気に入ったジムが見つかるまでは利用してみるといいかもしれませんね。"},
		{"手動","手動"},
		{"ゆったり", "風来坊"},
		{"ふつう", "ふつう"},
		{"きびしめ", "ガチ"},
		{"【手動】\nおまかせを利用しません。", "【手動】\nおまかせを利用しません。"},
		{"【ゆったり】\n入門判定：自動承認\n解除対象：未ログイン18日", "【風来坊】\n入門希望先：ゆったり/ふつう\n脱退サイクル：所属後3日で自動脱退"},
		{"【ふつう】\n入門判定：自動承認\n解除対象：未ログイン9日", "【ふつう】\n入門希望先：ふつう\n脱退サイクル：所属後18日で自動脱退"},
		{"【きびしめ】\n入門判定：手動\n解除対象：未ログイン3日", "【ガチ】\n入門希望先：きびしめ\n脱退サイクル：所属後36日で自動脱退"}
	};
}
