using System;
using System.Collections;
using UnityEngine;
using WeldaNex;

/// <summary>
/// Dialog of the three recording settings: each button switches one, OK hands them to the callback,
/// cancel leaves them as they were.
/// </summary>
public class UIPageCommon_LobiRecSettingDialog : UIAnimatorPageAppBase
{
	private const string RES_ID_DIALOG = "RES_ID_UIPAGECOMMON_LOBIRECSETTINGDIALOG";

	[SerializeField] private UICommonObject_RecSettingInfo _recSettingInfo;

	private class Sender : SAUIContentBase.SenderBase
	{
		public bool IsMovieRec { get; set; }
		public bool IsEnableMic { get; set; }
		public bool IsEnableWipe { get; set; }
		public Action<bool, bool, bool> Callback { get; set; }
	}

	private Sender _sender;

	protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<Sender>();
		UpdateView();
		yield break;
	}

	private void UpdateView()
	{
		_recSettingInfo.setRecInfo(_sender.IsMovieRec, _sender.IsEnableMic, _sender.IsEnableWipe);
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "btMovieRec":
				_sender.IsMovieRec = !_sender.IsMovieRec;
				break;
			case "btMic":
				_sender.IsEnableMic = !_sender.IsEnableMic;
				break;
			case "btWipe":
				_sender.IsEnableWipe = !_sender.IsEnableWipe;
				break;
			case "btOk":
				_sender.Callback(_sender.IsMovieRec, _sender.IsEnableMic, _sender.IsEnableWipe);
				ContentRoot.BackPage();
				break;
			case "btCancel":
				ContentRoot.BackPage();
				break;
		}
		UpdateView();
	}

	public static void openDialog(SAUIContentManager mng, bool isMovieRec, bool isEnableMic, bool isEnableWipe, Action<bool, bool, bool> callback)
	{
		var sender = new Sender { IsMovieRec = isMovieRec, IsEnableMic = isEnableMic, IsEnableWipe = isEnableWipe, Callback = callback };
		// The caller's ContentRoot is its screen, which opens dialogs over the frame.
		((SAUIOverFrameManager)mng).PageOpenOverFrame(RES_ID_DIALOG, sender);
	}
}
