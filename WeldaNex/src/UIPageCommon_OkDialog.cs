/*
 * Shows a single-button dialog with a title and a message. openDialog bundles the arguments into a
 * Sender and opens the page through the given manager. UIInit fills the labels and keeps the
 * Sender, the OK handler uses it to decide where to go next, and UIOnDelete runs the optional
 * callback once the page is torn down.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;

public class UIPageCommon_OkDialog : UIAnimatorPageAppBase {

	private const string RES_ID_DIALOG = "RES_ID_UIPAGECOMMON_OKDIALOG";

	private Sender	sender;

	//=========================================================
	// WidgetID
	//=========================================================
	[SerializeField] private UILabel	_titleLabel;
	[SerializeField] private UILabel	_messageLabel;

	//=========================================================
	//	初期化処理
	//=========================================================
	private class Sender : SAUIContentBase.SenderBase
	{
		public string	_title			{ get; set; }
		public string	_message		{ get; set; }
		public bool		_allClose		{ get; set; }
		public Action	_callback		{ get; set; }
        /*!
         *  @brief 次遷移先のページ Name
         *  @date 2014/10/31
         */
        public string   _resIDName      { get; set; }
	}

	protected override IEnumerator UIInit()
	{
		sender = GetSenderObject<Sender>();
		_titleLabel.text = sender._title;
		_messageLabel.text = sender._message;
		yield return 0;
	}
	//=========================================================
	// ボタンイベントハンドラ
	//=========================================================
	protected override void UIButtonClicked( UIButton btn )
	{
		switch( btn.name ) 
		{
		case "btOk":
            // A next page name takes priority over _allClose: with _resIDName set, the dialog
            // opens that page and neither back-out call runs; otherwise _allClose picks
            // BackPageAll over a single BackPage.
            if ( sender._resIDName != string.Empty ) {
                ContentRoot.PageOpen( sender._resIDName ) ;
            }
            else
            if (sender._allClose) {
                ContentRoot.BackPageAll();
            }
            else {
                ContentRoot.BackPage();
            }
			break;
		}
	}

	//オーバーフレーム　引数で渡せるタイプ
	public static bool openDialog(SAUIContentManager mng, 
								  string title, string message, 
								  bool allClose = false,
								  Action callback = null,
                                  string ResIDName = "" )
	{
		var overFrame = mng as SAUIOverFrameManager;

		bool result = false;

		var sender = new Sender(){ _title = title, _message = message, _allClose = allClose, _callback = callback, _resIDName = ResIDName};

		// SAUIOverFrameManager managers open through PageOpenOverFrame and all others use PageOpen
		// with the true flag; a false result is logged and returned to the caller.
		if( overFrame != null )
		{
			result = overFrame.PageOpenOverFrame( RES_ID_DIALOG, sender );
		}
		else
		{
			result = mng.PageOpen( RES_ID_DIALOG, sender, true );
		}
		if(result == false)
		{
			AppDebug.LogError("UIPageCommon_OkDialog.openDialog: ダイアログのオープンに失敗 title=" + title + ", msg=" + message);
		}
		return result;
	}

	protected override void UIOnDelete()
	{
		base.UIOnDelete();

		// Unlike the three-option dialog, the callback runs after the base teardown; the null
		// check covers a page deleted before UIInit set sender.
		if(sender != null && sender._callback != null)
		{
			sender._callback();
		}
	}
	protected override void GNaviSetting()
	{
	}
}
