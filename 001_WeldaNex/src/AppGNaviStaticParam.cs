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

	public DRAW_MODE DrawMode { get; private set; }

	/// <summary>The back button's target; null goes back one page.</summary>
	public string BackTarget { get; private set; }

	/// <summary>Fetches the navigation bar's global info again; that bar is not in this code, so it completes at once.</summary>
	public System.IObservable<bool> ResetGlobalInfo()
	{
		return SAUtility.waitConditionsCompleteObservable(() => true);
	}

	public void SetDrawMode(DRAW_MODE mode)
	{
		DrawMode = mode;
	}

	public void SetBackButton_BackPage()
	{
		BackTarget = null;
	}

	public void SetBackButton_ScreenMoveTarget(string screenResID)
	{
		BackTarget = screenResID;
	}

	public void SetBackButton_PageMoveTarget(string pageResID, SAUIContentBase.SenderBase sender)
	{
		BackTarget = pageResID;
	}
}
