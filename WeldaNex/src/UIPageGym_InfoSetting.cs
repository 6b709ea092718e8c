/*
 * Lets the user edit a gym's description and saves it through the gym edit API. UIInit prefills
 * the input from the sender and registers OnChange, which keeps _inputDetailText current.
 * btConfirm first runs that text through StringManager.checkNameString and sends detail and gym_id
 * to the server only when the check passes. After a successful save, the confirmation dialog's
 * callback passes the new text to the sender's Top page.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;

public class UIPageGym_InfoSetting : UIAnimatorPageAppBase 
{
	// ===========================================================
	// Fields
	// ===========================================================
	[SerializeField]
	public UIInput _infoInput;
	
	[SerializeField]
	public UILabel _infoLabel;
	
	private Sender _sender;
	/// <summary>
	/// Holds only what OnChange reports. It starts empty, and the prefill in UIInit does not set it
	/// because that happens before OnChange is registered.
	/// </summary>
	private string _inputDetailText = string.Empty;
	
	// ===========================================================
	// Methods for/from SuperClass/Interfaces
	// ===========================================================
#region UIPageBase
	/// <summary>
	/// Raises the UI init event.
	/// </summary>
	protected override IEnumerator UIInit()
	{
		_sender = GetSenderObject<Sender>();
		if(_sender != null 
		  && !string.IsNullOrEmpty(_sender.Detail))
		{
			_infoInput.value = _sender.Detail;
		}
		EventDelegate.Add(_infoInput.onChange, OnChange);
		yield return 0;
	}
	/// <summary>
	/// GNaviSettings this instance.
	/// </summary>
	protected override void GNaviSetting()
	{
	}
	
	/// <summary>
	/// Raises the UI button clicked event.
	/// </summary>
	/// <param name="btn">Button.</param>
	protected override void UIButtonClicked(UIButton btn)
	{
		switch(btn.name)
		{
			case "btBack":
				ContentRoot.BackPage();
				break;
			
			case "btConfirm":
				// The result arrives through the callback. Only NONE submits; each other handled
				// result shows an error dialog and sends no request.
				StringManager.checkNameString(_inputDetailText, (result, name) => 
				{
					switch(result)
					{
						case StringManager.CHECK_RESULT.NONE:
							LoadSequenceHandler sequence = new LoadSequenceHandler(ContentRoot, 
							                                                       new WebAPICallHandler<API_gym_edit.result>(
								new System.Collections.Generic.Dictionary<string, string>{ {"detail", _inputDetailText}, {"gym_id", _sender.ID.ToString()}}, 
								(editResult) => 
								{	
									// On a positive error code the server's message is shown. The
									// dialog callback then waits for the root to be idle with this
									// page current before leaving for the my-page screen.
									if(editResult.ErrorInfo.errorCode > 0) 
									{                         							
										System.Action onError = () => 
										{
											SAUtility.waitConditionsComplete(
												() => this.ContentRoot.IsStateIdle && this.ContentRoot.IsCurrent(this), 
												() => {
													SAUISystemManager.setScreenChange(UIPageManager.UISCREENMYPAGE_ID);
												});
										};

										UIPageCommon_OkDialog.openDialog(ContentRoot, editResult.ErrorInfo.errorTitle, editResult.ErrorInfo.errorMessage, false, onError);                 
									}
									else
									{
										// The Top page's label changes only through this dialog
										// callback, not directly when the response arrives.
										UIPageCommon_OkDialog.openDialog(ContentRoot, "確認", "ジム情報を変更しました", true, (()=>{
											_sender.Top.SetInfoLabel(_inputDetailText);

									}));
									}
								}, 
								ContentRoot)
							);          
							sequence.StartSequence();
							break;

						case StringManager.CHECK_RESULT.CONTAIN_NGWORD_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "入力された文字列は使用できません", false, null);                 
							break;
						
						case StringManager.CHECK_RESULT.NO_INPUT_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "文字を入力して下さい", false, null);                 
							break;
						
						case StringManager.CHECK_RESULT.WHITE_SPACE_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "スペース以外の文字を入力して下さい", false, null);                 
							break;
					}                                                         
				} );
				break;
		}
	}
#endregion
	
	// ===========================================================
	// Methods
	// ===========================================================
	public void OnChange()
	{
		// In this class OnChange is registered only on _infoInput, so UIInput.current is that
		// input here.
		_inputDetailText = UIInput.current.value;
	}

	// ===========================================================
	// Enum/Const
	// ===========================================================
	public class Sender : SAUIContentBase.SenderBase
	{
		/// <summary>
		/// ID is sent as gym_id, and Top receives the saved text after a successful edit.
		/// </summary>
		public int ID { get; set; }
		public  string  Detail { get; set; }
		public  UIPageGym_Top Top { get; set; }
	}
}
