/*
 * Opens the two-answer dialog: openDialog packs the texts and callback into a Sender, with yes on
 * the right button and no on the left. Open is shared with subclasses and sends the Sender on to
 * the page stack.
 */
using System;
using WeldaNex;

/// <summary>
/// The two-answer form of the 3-options dialog: yes (right) reports true, no (left) false.
/// </summary>
public class UIPageCommon_YesNoDialog : UIPageCommon_3OptionsDialog
{
	private const string RES_ID_YESNO = "RES_ID_UIPAGECOMMON_YESNODIALOG";

	public static bool openDialog(SAUIContentManager mng, string title, string message, string processingID, Action<bool> callback,
								  string yesText = WORD_LIST.ANSWER_YES, string noText = WORD_LIST.ANSWER_NO)
	{
		return Open(mng, RES_ID_YESNO, new Sender(){ _title = title, _message = message, _processingID = processingID,
													 _callback = callback, _rightText = yesText, _leftText = noText });
	}

	protected static bool Open(SAUIContentManager mng, string resID, Sender sender)
	{
		var overFrame = mng as SAUIOverFrameManager;
		// An over-frame manager opens the dialog on its own queue; any other manager opens it as
		// an overlay, so the page below stays shown.
		bool result = overFrame != null ? overFrame.PageOpenOverFrame(resID, sender) : mng.PageOpen(resID, sender, true);
		if (!result)
		{
			AppDebug.LogError("UIPageCommon_YesNoDialog: ダイアログのオープンに失敗 title=" + sender._title + ", msg=" + sender._message);
		}
		return result;
	}
}
