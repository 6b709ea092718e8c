/*
 * Shows a dialog with a title, a message and three buttons, and reports which one was pressed. The
 * static openDialog packs its arguments into a Sender and opens the page through whichever manager
 * it is given. UIInit then reads that Sender back into the labels and keeps it in the sender
 * field. The click handler uses that field for the result callback, and UIOnDelete uses it for the
 * delete callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;

public class UIPageCommon_3OptionsDialog : UIAnimatorPageAppBase {

	private const string RES_ID_DIALOG = "RES_ID_UIPAGECOMMON_3OPTIONSDIALOG";

	protected Sender	sender;

	//=========================================================
	// WidgetID
	//=========================================================
	[SerializeField] protected UILabel	_titleLabel;
	[SerializeField] protected UILabel	_messageLabel;
	[SerializeField] protected UILabel	_rightLabel;
	[SerializeField] protected UILabel	_leftLabel;
	[SerializeField] protected UILabel	_cancelLabel;

	/// <summary>
	/// Carries openDialog's arguments to the opened page instance; text members left empty keep the
	/// prefab's own label text.
	/// </summary>
	protected class Sender : SAUIContentBase.SenderBase
	{
		public string			_title			{ get; set; }
		public string			_message		{ get; set; }
		public string			_processingID	{ get; set; }
		public Action<bool> 	_callback		{ get; set; }
		public string			_rightText 		{ get; set; }
		public string			_leftText 		{ get; set; }
		public string			_cancelText		{ get; set; }
		public Action			_deleteCallBack	{ get; set; }
	}

	// ダイアログ
	public static bool openDialog(SAUIContentManager mng, 
						      string	title, 
						      string	message, 
						      string	processingID = "",
						      Action<bool>		callback = null,
						      string		rightText = "",
						      string		leftText = "",
						      string		cancelText = "",
						   	  Action    deleteCallBack = null)
	{
		var overFrame = mng as SAUIOverFrameManager;

		bool result = false;

		var sender = new Sender(){ 	_title 			= title,
									_message 		= message,
									_processingID 	= processingID,
									_callback		= callback,
									_rightText		= rightText,
									_leftText		= leftText,
									_cancelText		= cancelText,
									_deleteCallBack	= deleteCallBack};

		// An SAUIOverFrameManager is opened through its own PageOpenOverFrame; any other manager
		// falls back to PageOpen with the extra true flag.
		if( overFrame != null )
		{
			result = overFrame.PageOpenOverFrame( RES_ID_DIALOG, sender );
		}
		else
		{
			result = mng.PageOpen( RES_ID_DIALOG, sender,true);
		}
		if(result == false)
		{
			AppDebug.LogError("UIPageCommon_3OptionsDialog: ダイアログのオープンに失敗 title=" + title + ", msg=" + message);
		}
		return result;
	}

	protected override IEnumerator UIInit()
	{
		sender = GetSenderObject<Sender>();
		_titleLabel.text = sender._title;
		_messageLabel.text = sender._message;
		// Only a non-empty override replaces the label, so the default arguments leave the
		// prefab's button captions in place.
		if(sender._rightText != string.Empty)
		{
			_rightLabel.text = sender._rightText;
		}
		if(sender._leftText != string.Empty)
		{
			_leftLabel.text = sender._leftText;
		}
		if(sender._cancelText != string.Empty)
		{
			_cancelLabel.text = sender._cancelText;
		}
		yield return 0;
	}
	
	protected override void UIButtonClicked( UIButton btn )
	{
		
		switch( btn.name ) 
		{
			// The page is backed out before the callback runs; right reports true, left reports
			// false, and cancel closes without calling the callback at all.
			case "btRight":
				ContentRoot.BackPage();
				if(sender._callback != null)
				{
					sender._callback(true);
				}
				break;
			case "btLeft":
				ContentRoot.BackPage();
				if(sender._callback != null)
				{
					sender._callback(false);
				}
				break;
			case "btCancel":
				ContentRoot.BackPage();
				break;
		
		}

	}

	protected override void UIOnDelete()
	{
		// sender is only set in UIInit, so the null check covers a page deleted before
		// initialisation; here the delete callback runs before the base teardown.
		if(sender != null && sender._deleteCallBack != null)
		{

			sender._deleteCallBack();
		}

		base.UIOnDelete();
	}
	protected override void GNaviSetting()
	{
	}
}
