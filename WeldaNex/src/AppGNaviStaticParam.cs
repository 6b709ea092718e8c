using WeldaNex;

/// <summary>
/// What the global navigation shows for the current page: its draw mode and where its back
/// button leads (the navigation bar's look is not in this code; its back is the phone's back key).
/// </summary>
public class AppGNaviStaticParam : SAManagerBase<AppGNaviStaticParam>
{
	public enum DRAW_MODE
	{
		HIDE,
		GENERAL,
		HERO,
		LOWER_ONLY,
	}

	public bool _isAutoUpdateEnable = true;

	/// <summary>Fetches the navigation bar's global info again; that bar is not in this code, so it completes at once.</summary>
	public System.IObservable<bool> ResetGlobalInfo()
	{
		return SAUtility.waitConditionsCompleteObservable(() => true);
	}

	private DRAW_MODE _drawMode;
	private System.Action _backAction;

	// Each page's GNaviSetting sets these on open and on resume, so they are the shown page's.
	public void SetDrawMode(DRAW_MODE mode) { _drawMode = mode; }

	public void SetBackButton_BackPage() { _backAction = () => SAUISystemManager.Instance.CurrentScreen.BackPage(); }

	public void SetBackButton_ScreenMoveTarget(string screenResID) { _backAction = () => SAUISystemManager.setScreenChange(screenResID); }

	public void SetBackButton_PageMoveTarget(string pageResID, SAUIContentBase.SenderBase sender) { _backAction = () => SAUISystemManager.Instance.CurrentScreen.PageOpen(pageResID, sender); }

	/// <summary>The phone's back key does what the navigation bar's back does, unless the bar is hidden.</summary>
	private void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && _drawMode != DRAW_MODE.HIDE && _backAction != null)
		{
			_backAction();
		}
	}
}
