/*
 * Sets up the battle screen. UIInit switches to the battle frame rate, turns off GNavi auto
 * update, makes sure saved battle data exists, adds MGManager and then runs the base init.
 * UIOnDelete restores the auto update and the other frame rate after the base cleanup.
 */
using WeldaNex;
using System.Collections;
using System.Collections.Generic;

public class UIScreenMainGame : SAUIScreenBase
{
	/// <summary>
	/// 画面初期化時処理(共通起動処理を行うため、変更不要）
	/// </summary>
	protected override IEnumerator UIInit ()
	{
		AppManager.SetFrameLate(AccountManager.BattleFPS);
		SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable = false;
		// With no battle saved (the screen started on its own) a quest battle's info is asked of the server.
		if (Competition_Data.GetData() == null)
		{
			// The coroutine checks isEnd every frame until the API callback has saved a new
			// Quest-type Competition_Data.
			bool isEnd = false;
			new LoadSequenceHandler(ContentRoot, new WebAPICallHandler<API_battle_getBattleInfo.result>(new Dictionary<string, string> { { "battle_div", ((int)Competition_Data.BattleType.Quest).ToString() } }, (result) =>
			{
				Competition_Data data = new Competition_Data();
				data.SetBattleType(Competition_Data.BattleType.Quest);
				data.BattleInfo = result;
				data.Save();
				isEnd = true;
			}, ContentRoot)).StartSequence();
			while (!isEnd)
			{
				yield return 0;
			}
		}
		// Added only once battle data is present, whether it was already saved or just fetched
		// above.
		gameObject.AddComponent<MGManager>();


		yield return base.UIInit ();

	}	

	protected override void UIOnDelete()
	{
		base.UIOnDelete();
		SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable = true;
		AppManager.SetFrameLate(AccountManager.OtherFPS);
	}


}
