using WeldaNex;

/// <summary>
/// What the global navigation shows for the current page: its draw mode and where its back
/// button leads (the navigation bar itself is not in this code).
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

	// The draw mode and the back button's target are for the navigation bar, which is not in this code.
	public void SetDrawMode(DRAW_MODE mode) { }

	public void SetBackButton_BackPage() { }

	public void SetBackButton_ScreenMoveTarget(string screenResID) { }

	public void SetBackButton_PageMoveTarget(string pageResID, SAUIContentBase.SenderBase sender) { }
}
