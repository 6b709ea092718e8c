using System;
using WeldaNex;

/// <summary>
/// Common handling of the web API's error codes.
/// </summary>
public class DCVS_API_ErrorCodeCheck
{
	/// <summary>デッキコストオーバー</summary>
	public const int ERROR_CODE_COST_OVER = 3111;

	/// <summary>
	/// On the cost-over code opens the notice dialog; onClose runs when it has closed. Any other
	/// code does nothing.
	/// </summary>
	public static void DoOnCostOverOpenDialog(SAUIContentManager contentRoot, int errorCode, Action onClose = null)
	{
		if (errorCode != ERROR_CODE_COST_OVER)
		{
			return;
		}
		UIPageCommon_OkDialog.openDialog(contentRoot, "コストオーバー", "デッキのコストが上限を超えています。\nデッキを編成し直してください。", false, onClose);
	}
}
