/*
 * Opens the yes/no dialog with an extra line of text. openDialog hands a SubSender carrying the
 * sub message to the inherited Open under this class's own resource ID, and UIInit fills the sub
 * label before the base init runs.
 */
using System;
using System.Collections;
using UnityEngine;
using WeldaNex;

/// <summary>
/// The yes/no dialog with a sub message in a label of its own.
/// </summary>
public class UIPageCommon_YesNoDialogAddSub : UIPageCommon_YesNoDialog
{
	private const string RES_ID_YESNO_ADDSUB = "RES_ID_UIPAGECOMMON_YESNODIALOGADDSUB";

	[SerializeField] private UILabel _subMessageLabel;

	private class SubSender : Sender
	{
		public string _subMessage { get; set; }
	}

	public static bool openDialog(SAUIContentManager mng, string title, string message, string subMessage, string processingID,
								  Action<bool> callback, string yesText = WORD_LIST.ANSWER_YES, string noText = WORD_LIST.ANSWER_NO)
	{
		return Open(mng, RES_ID_YESNO_ADDSUB, new SubSender(){ _title = title, _message = message, _subMessage = subMessage,
															   _processingID = processingID, _callback = callback, _rightText = yesText, _leftText = noText });
	}

	protected override IEnumerator UIInit()
	{
		// The page must be opened through this class's openDialog: with any other Sender type,
		// GetSenderObject gives null.
		_subMessageLabel.text = GetSenderObject<SubSender>()._subMessage;
		return base.UIInit();
	}
}
