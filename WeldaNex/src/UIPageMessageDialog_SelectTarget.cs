using System;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// Picks the board: the one handed over, or the user's own (the own box when viewing, the own
/// board when writing). The pick is handed back after this page closes.
/// </summary>
public class UIPageMessageDialog_SelectTarget : UIAnimatorPageAppBase
{
	public class Sender : SAUIContentBase.SenderBase
	{
		public MessageTargetInfo MessageTargetInfo { get; private set; }

		public bool IsViewMode { get; private set; }

		public Action<MessageTargetInfo> OnSelect { get; private set; }

		public Sender(MessageTargetInfo messageTargetInfo, bool isViewMode, Action<MessageTargetInfo> onSelect)
		{
			MessageTargetInfo = messageTargetInfo;
			IsViewMode = isViewMode;
			OnSelect = onSelect;
		}
	}

	[SerializeField]
	UILabel _targetLabel;

	[SerializeField]
	UILabel _myBoardLabel;

	Sender _sender;

	MessageTargetInfo _myTargetInfo;

	protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<Sender>();
		_myTargetInfo = _sender.IsViewMode ? new MessageTargetInfo() : new MessageTargetInfo(MessageTargetCodeDiv.User, int.Parse(AccountManager.UserID), "自分");
		_targetLabel.text = (_sender.MessageTargetInfo ?? _myTargetInfo).BBSName;
		_myBoardLabel.text = _myTargetInfo.BBSName;
		yield break;
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "TargetButton":
				Select(_sender.MessageTargetInfo ?? _myTargetInfo);
				break;
			case "MyBoardButton":
				Select(_myTargetInfo);
				break;
			case "CloseButton":
				ContentRoot.BackPage();
				break;
		}
	}

	void Select(MessageTargetInfo messageTargetInfo)
	{
		ContentRoot.BackPage();
		_sender.OnSelect(messageTargetInfo);
	}
}
