/*
 * Lets the user rename a gym and saves the new name through the gym edit API. UIInit prefills the
 * input with the sender's current name and then registers OnChange, which copies each edit into
 * _inputNameText. btConfirm validates that text with StringManager.checkNameString and submits
 * name and gym_id only when the check passes. On success, the confirmation dialog's callback hands
 * the new name to the sender's Top page through SetNameLabel.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;

public class UIPageGym_NameChange : UIAnimatorPageAppBase 
{
	// ===========================================================
	// Fields
	// ===========================================================
	[SerializeField]
	public UIInput _nameInput;
	
	[SerializeField]
	public UILabel _gymNameLabel;
	
	private Sender _sender;
	/// <summary>
	/// Filled only by OnChange. It stays empty until the user edits, because the prefill happens
	/// before the handler is registered.
	/// </summary>
	private string _inputNameText = string.Empty;
	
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
		  && !string.IsNullOrEmpty(_sender.Name))
		{
			_nameInput.value = _sender.Name;
		}
		EventDelegate.Add(_nameInput.onChange, OnChange);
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
				// Validation reports back through the callback. NONE leads to the request, while
				// the no-word, empty-input and whitespace-only results each show an input error
				// dialog instead.
				StringManager.checkNameString(_inputNameText, (result, name) => 
				{
					switch(result)
					{
						case StringManager.CHECK_RESULT.NONE:
							LoadSequenceHandler sequence = new LoadSequenceHandler(ContentRoot, 
							                                                       new WebAPICallHandler<API_gym_edit.result>(
								new System.Collections.Generic.Dictionary<string, string>{ {"name", _inputNameText}, {"gym_id", _sender.ID.ToString()}}, 
								(editResult) => 
								{	
									// A positive error code shows the server's message. Its dialog
									// callback waits until the root is idle and this page is
									// current, then switches to the my-page screen.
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
										// The Top page receives the name only through this dialog
										// callback, so its label is not touched on failure.
										UIPageCommon_OkDialog.openDialog(ContentRoot, "確認", "ジム名を変更しました", true, (()=>{
											_sender.Top.SetNameLabel(_inputNameText);

									}));
									}
								}, 
								ContentRoot)
							);          
							sequence.StartSequence();
							break;

						case StringManager.CHECK_RESULT.CONTAIN_NGWORD_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "入力エラー", "入力された文字列は使用できません", false, null);                 
							break;
						
						case StringManager.CHECK_RESULT.NO_INPUT_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "入力エラー", "文字を入力して下さい", false, null);                 
							break;
						
						case StringManager.CHECK_RESULT.WHITE_SPACE_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "入力エラー", "スペース以外の文字を入力して下さい", false, null);                 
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
		// UIInput.current is the input raising the change, which is _nameInput because OnChange is
		// registered only there in this class.
		_inputNameText = UIInput.current.value;
	}

	// ===========================================================
	// Enum/Const
	// ===========================================================
	public class Sender : SAUIContentBase.SenderBase
	{
		/// <summary>
		/// ID becomes the gym_id request field, and Top is the page whose name label is updated
		/// after a successful save.
		/// </summary>
		public int ID { get; set; }
		public  string  Name { get; set; }
		public  UIPageGym_Top Top { get; set; }
	}
}
