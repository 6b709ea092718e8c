using WeldaNex;
using System.Collections;

public class UIScreenMainGame : SAUIScreenBase
{
	/// <summary>
	/// 画面初期化時処理(共通起動処理を行うため、変更不要）
	/// </summary>
	protected override IEnumerator UIInit ()
	{
		// The battle frame rate is applied for the lifetime of this screen and swapped back in
		// UIOnDelete, together with GNavi auto-update.
		AppManager.SetFrameLate(AccountManager.BattleFPS);
		SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable = false;


		yield return base.UIInit ();

	}	

	protected override void UIOnDelete()
	{
		base.UIOnDelete();
		SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable = true;
		AppManager.SetFrameLate(AccountManager.OtherFPS);
	}


}
