using System.Collections.Generic;
using System.Collections;
using WeldaNex;

/// <summary>
/// クロスファイアー確認ダイアログ
/// </summary>
public class UIPageMainGame_CrossfireDialog : UIAnimatorPageAppBase
{
#region API_CALLBACK

#endregion API_CALLBACK

		/// <summary>
		/// UI初期化時処理
		/// </summary>
		protected override IEnumerator UIInit()
	{
	    yield return 0;
	}

		

#region CALLBACK

		/// <summary>
		/// ボタンが押された時の処理
		/// </summary>
		/// <param name="btn">押されたボタン</param>
		protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "btCancel":
					// The dialog itself never closes on cancel; closing is left to
					// CrossfireCancel.
					MGManager.Page.CrossfireCancel();
					break;
		}
	}

	/// <summary>
	/// Gナビの設定
	/// </summary>
	protected override void GNaviSetting()
	{
	}

#endregion CALLBACK
	}
