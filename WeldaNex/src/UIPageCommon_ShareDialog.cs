using System;
using System.Collections;
using UnityEngine;
using WeldaNex;

/// <summary>
/// Asks before sharing the screen through the device's share sheet; the button that opened it is
/// hidden while sharing so it is not in the picture.
/// </summary>
public class UIPageCommon_ShareDialog : UIAnimatorPageAppBase
{
	private const string RES_ID_DIALOG = "RES_ID_UIPAGECOMMON_SHAREDIALOG";

	private class Sender : SAUIContentBase.SenderBase
	{
		public GameObject HideObject { get; set; }
		public string Text { get; set; }
		public Action OnShared { get; set; }
	}

	private Sender _sender;

	protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<Sender>();
		yield break;
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "btShare":
				_sender.HideObject.SetActive(false);
				SocialConnector.SocialConnector.Share(_sender.Text, SAGameSettings.Instance.OfficialSiteUrl, null);
				_sender.HideObject.SetActive(true);
				if (_sender.OnShared != null) _sender.OnShared();
				ContentRoot.BackPage();
				break;
			case "btCancel":
				ContentRoot.BackPage();
				break;
		}
	}

	public static void openDialog(SAUIContentManager mng, GameObject hideObject, string text, Action onShared)
	{
		var sender = new Sender { HideObject = hideObject, Text = text, OnShared = onShared };
		// The caller's ContentRoot is its screen, which opens dialogs over the frame.
		((SAUIOverFrameManager)mng).PageOpenOverFrame(RES_ID_DIALOG, sender);
	}
}
