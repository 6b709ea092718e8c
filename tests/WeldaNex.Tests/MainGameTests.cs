/*
 * Runs the battle screen through TestGame and checks its pages: the opening request and screen
 * settings, the menu and give-up confirmation, watching mode, the debug menus, the battle log, the
 * hunt dialog and continuing. Start stores the battle data under BATTLEINFO on SAStackManager
 * before the screen is built; with null the screen requests a quest battle from the server. Tests
 * read battle state from MGManager and check it against the labels shown. After debug charges they
 * call Battle.Run, and after changing data outside the UI they call game.Run before asserting.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using WeldaNex;
using Xunit;

/// <summary>
/// The battle screen, its main page and the battle pages it opens.
/// </summary>
public class MainGameTests
{
	/// <summary>The battle screen over a saved battle, or (none saved) over the one it asks the server for.</summary>
	static TestGame Start(Competition_Data saved = null, Action<string> editData = null)
	{
		// Set on every call, including with null, so the screen reads this test's value.
		SAStackManager.set("BATTLEINFO", saved);
		return new TestGame("RES_ID_UISCREENMAINGAME", null, editData);
	}

	/// <summary>What is drawn over each enemy.</summary>
	static string[] Texts()
	{
		// Collects the text labels under each enemy's Work object, enemy by enemy. With two
		// enemies, one capture rate appears twice.
		return MGManager.BattleInfo.Enemies.SelectMany(e => e.Work.GetComponentsInChildren<MGObject_TextBase>()).Select(t => t.GetComponent<UILabel>().text).ToArray();
	}

	[Fact]
	public void ScreenAsksForAQuestBattleShowsItAndHasTheBattleFrameRateWhileOpen()
	{
		using (var game = Start())
		{
			Assert.Equal("/appli/battle/getBattleInfo.json", GameServer.Requests[0].Key);
			// battle_div 1 is what the screen sends when it asks for a quest battle.
			Assert.Equal("1", GameServer.Requests[0].Value["battle_div"]);
			Assert.Equal(Competition_Data.BattleType.Quest, MGManager.BattleData.BTType);
			Assert.Equal(new[] { "TURN 0", "Leon HP105/105 CP0 / Mira HP65/65 CP0 / Gald HP85/85 CP0", "Orc HP70/70 CP0 / Goblin HP40/40 CP0", "Tia", "Troll", "P0 E0" },
				new[] { "turnLabel", "playerLabel", "enemyLabel", "playerReserveLabel", "enemyReserveLabel", "gaugeLabel" }.Select(game.Label));
			// While the battle screen is open the frame rate is 60 and navigation auto update is
			// off; switching to the base screen sets 30 and turns it back on.
			Assert.Equal(60, Application.targetFrameRate);
			Assert.False(SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable);

			game.Tap("btInfo");
			Assert.Equal("制限なし", game.Label("labelTurnCount"));
			game.Tap("btAllBoard");
			Assert.Null(game.Active<UIPageMainGame_BattleInformation>());

			SAUISystemManager.setScreenChange("RES_ID_UISCREENBASE");
			game.Run();
			Assert.Equal(30, Application.targetFrameRate);
			Assert.True(SAManagerBase<AppGNaviStaticParam>.Instance._isAutoUpdateEnable);
		}
	}

	[Fact]
	public void MenuClosesOnBackOrAgainAndGivesUpThroughItsConfirmationWarningOfTheCaptureOnlyAfterAHunt()
	{
		using (var game = Start())
		{
			// Back and Again both just close the menu, and a quest battle never sends endWatch.
			foreach (string button in new[] { "btBack", "btAgain" })
			{
				game.Tap("btMenu");
				game.Tap(button);
				Assert.Null(game.Active<UIPageMainGame_Menu>());
			}
			Assert.DoesNotContain(GameServer.Requests, r => r.Key == "/appli/battle/endWatch.json");
			game.Tap("btMenu");
			game.Tap("btEnd");
			Assert.Null(game.Active<UIPageMainGame_Menu>());
			// The give-up confirmation warns only that used items are lost; btLeft cancels it,
			// leaving ForceResult at NONE.
			Assert.Equal("※使用したアイテムは戻りません", game.Label("subMessageLabel"));
			game.Tap("btLeft");
			Assert.Equal(MGDef.RESULT_TYPE.NONE, MGManager.BattleInfo.ForceResult);

			// Once the hunt dialog has been opened, the same confirmation adds a line about the
			// captured creature, and btRight forces a PLAYER_LEAVING loss.
			game.Tap("btHunt");
			game.Tap("btMenu");
			game.Tap("btEnd");
			Assert.Equal("※使用したアイテムは戻りません\n※捕獲中のクリーチャーは破棄されます", game.Label("subMessageLabel"));
			game.Tap("btRight");
			Assert.Equal(MGDef.RESULT_TYPE.PLAYER_LEAVING, MGManager.BattleInfo.ForceResult);
			Assert.Equal("LOSE", game.Label("resultLabel"));
		}
	}

	[Fact]
	public void WatchingMenuShowsTheBattleIdClosesOnEndAndEndsWatchingOnBack()
	{
		var data = new Competition_Data();
		data.SetBattleType(Competition_Data.BattleType.Watching);
		data.SetBattleID(77);
		// The watching battle is built from the same getBattleInfo reply file, so the screen has
		// its data and sends no request.
		data.BattleInfo = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "appli", "battle", "getBattleInfo.json")))["result"].ToObject<API_battle_getBattleInfo.result>();
		using (var game = Start(data))
		{
			Assert.Empty(GameServer.Requests);
			game.Tap("btMenu");
			// In watching mode the menu relabels its buttons and shows battle id 77.
			Assert.Equal(new[] { "観戦中断", "閉じる", "77" }, new[] { game.Label("rightText"), game.Label("leftText"), game.Label("text") });
			// Here btEnd only closes the menu, with no confirmation dialog.
			game.Tap("btEnd");
			Assert.Null(game.Active<UIPageMainGame_Menu>());
			Assert.Null(game.Active<UIPageCommon_YesNoDialogAddSub>());

			game.Tap("btMenu");
			game.Tap("btBack");
			// Back ends watching with the battle id and then asks for RES_ID_UISCREENWATCHING, as
			// the log records.
			Assert.Equal("/appli/battle/endWatch.json", GameServer.Requests.Last().Key);
			Assert.Equal("77", GameServer.Requests.Last().Value["battle_id"]);
			Assert.Contains("RES_ID_UISCREENWATCHING is not in this code", game.Log);
		}
	}

	[Fact]
	public void DebugMenuForcesEachResultTogglesNoDamageChargesAndFillsTheCrossfireGauge()
	{
		using (var game = Start())
		{
			// Each forced result closes the debug menu and shows its result label.
			foreach (var forced in new[] { ("btWin", "WIN"), ("btLose", "LOSE"), ("btDraw", "DRAW") })
			{
				game.Tap("btDebug");
				game.Tap(forced.Item1);
				Assert.Null(game.Active<UIPageMainGame_Menu_Debug>());
				Assert.Equal(forced.Item2, game.Label("resultLabel"));
			}

			game.Tap("btDebug");
			game.Tap("btNoDamage");
			Assert.Equal("ダメージなし", game.Label("isNoDamageLabel"));
			// With no damage on, charging still turns Leon into Leon+, but the first enemy keeps
			// 70 HP.
			game.Tap("btChargePlayer");
			Battle.Run();
			Assert.Equal("Leon+", MGManager.BattleInfo.FieldPlayers[0].ITEM_NAME);
			Assert.Equal(70, MGManager.BattleInfo.Enemies[0].HpNow);
			game.Tap("btCrossFirePlayer");
			game.Tap("btAuto");
			game.Tap("btBack");
			// The player's gauge is full at 100 and AUTO is shown after leaving the debug menu.
			Assert.Equal("P100 E0 AUTO", game.Label("gaugeLabel"));

			game.Tap("btCrossfire");
			game.Tap("btCancel");
			Assert.Null(game.Active<UIPageMainGame_CrossfireDialog>());
		}
	}

	[Fact]
	public void UnitDebugGivesAndClearsStatusErrorsAndAKillBringsTheReserveInWhileTheListLeavesTheDeadOut()
	{
		using (var game = Start())
		{
			game.Tap("btDebug");
			game.Tap("btChange");
			game.Tap("btUnitP0");
			// Unit P0 is the first field player, Leon, taken before any change so the same object
			// can be checked.
			MGChrParam leon = MGManager.BattleInfo.FieldPlayers[0];
			game.Tap("btError_Sleep");
			game.Tap("btError_Stone");
			// Status errors are kept in the order they were given.
			Assert.Equal(new[] { MGDef.SKILL.STATUSERROR_CODE.SLEEP, MGDef.SKILL.STATUSERROR_CODE.STONE }, leon.StatusErrorList.Select(e => e.Code));
			game.Tap("btError_Clear");
			Assert.Empty(leon.StatusErrorList);
			game.Input("hpInput", "30");
			Assert.Equal(30, leon.HpNow);

			game.Tap("btKill");
			Assert.True(leon.IsDead);
			// After the kill the unit list shows only living units: the reserve Tia joins the
			// field list and the fourth slot is empty.
			Assert.Equal(new[] { "Mira", "Gald", "Tia", null }, Enumerable.Range(0, 4).Select(i => game.Active<MGDebug_UnitCell>("btUnitP" + i)?.Param.ITEM_NAME));
			game.Tap("btBack");
			game.Tap("btBack");
			Assert.Equal("Mira HP65/65 CP0 / Gald HP85/85 CP0 / Tia HP50/50 CP0", game.Label("playerLabel"));
			// The reserve label is empty once Tia has moved into the field.
			Assert.Equal("", game.Label("playerReserveLabel"));
		}
	}

	[Fact]
	public void BattleLogListsWhatHappenedEnemyEntriesOnTheirOwnIconAndKeepsUpWithTheBattle()
	{
		using (var game = Start())
		{
			game.Tap("btDebug");
			game.Tap("btChargeEnemy");
			Battle.Run();
			game.Tap("btBack");
			game.Tap("btLog");
			var icons = game.Active<UIPageMainGame_BattleLog>().GetComponentsInChildren<MGObject_UIBattleLogIcon>();
			Assert.Equal(MGManager.LogManager.BattleLogList.Count, icons.Length);
			// An enemy entry uses the enemy icon prefab and reads as number 1, Orc awakened.
			Assert.Equal("RES_ID_MGOBJECT_UIBATTLELOGICON_ENEMY(Clone)", icons[0].name);
			Assert.Equal("1 Orc:覚醒した", icons[0].GetComponentInChildren<UILabel>().text);
			// Awakening counts for mastery on the player's side only.
			Assert.False(MGManager.MasteryManager.CountDic.ContainsKey(MGDef.MASTERY_DIV.AWAKE));
			Assert.Equal("TURN " + MGManager.LogManager.LogTurn, game.Label("labelTurn"));

			// A further round after SetMaxChage(false) adds log entries, and game.Run lets the
			// open log page take them in, so the icon count again equals the log count and
			// includes a non-enemy icon.
			MGManager.BattleInfo.SetMaxChage(false);
			Battle.Run();
			game.Run();
			icons = game.Active<UIPageMainGame_BattleLog>().GetComponentsInChildren<MGObject_UIBattleLogIcon>();
			Assert.Equal(MGManager.LogManager.BattleLogList.Count, icons.Length);
			Assert.Contains(icons, i => i.name == "RES_ID_MGOBJECT_UIBATTLELOGICON(Clone)");
		}
	}

	[Fact]
	public void HuntListsItemsInStockChoosesWithTheArrowsFromTheKeptItemDropsUsedUpItemsAndCancels()
	{
		// Item 40002 has a count of 0, so it is left out and only 40001 and 40003 are listed.
		using (var game = Start(null, dir => TestGame.EditReply(dir, "battle/getBattleInfo", reply => reply["result"]["captureItemInfo"] = JArray.FromObject(new[] {
			new { ITEM_CODE = 40001, COUNT = 2, ITEM_EASE_CAUGHT = 30 }, new { ITEM_CODE = 40002, COUNT = 0, ITEM_EASE_CAUGHT = 90 }, new { ITEM_CODE = 40003, COUNT = 1, ITEM_EASE_CAUGHT = 50 } }))))
		{
			game.Tap("btHunt");
			var dialog = game.Active<UIPageMainGame_HuntDialog>();
			Func<int[]> items = () => dialog.GetComponentsInChildren<MGObject_HuntItem>().Select(i => i.ItemData.ITEM_CODE).ToArray();
			Assert.Equal(new[] { 40001, 40003 }, items());
			// The first listed item is chosen on opening, and its ease of 30 shows as 30% over
			// both enemies.
			Assert.Equal(40001, MGManager.TurnInputData.HuntItemID);
			Assert.Equal(new[] { "30%", "30%" }, Texts());
			game.Tap("btAllowRight");
			Assert.Equal(40003, MGManager.TurnInputData.HuntItemID);
			Assert.Equal(new[] { "50%", "50%" }, Texts());
			// Reopened on the kept item, the arrows step from it.
			game.Tap("btCancel");
			game.Tap("btHunt");
			dialog = game.Active<UIPageMainGame_HuntDialog>();
			Assert.Equal(40003, MGManager.TurnInputData.HuntItemID);
			game.Tap("btAllowRight");
			// Stepping right from 40003, the last item, wraps to 40001.
			Assert.Equal(40001, MGManager.TurnInputData.HuntItemID);
			game.Tap("btAllowLeft");

			// Changing the stock directly needs UpdateItemList and a run; 40001 then drops out,
			// and stepping right stays on the only item, 40003.
			MGManager.BattleData.BattleInfo.captureItemInfo[0].COUNT = 0;
			dialog.UpdateItemList();
			game.Run();
			Assert.Equal(new[] { 40003 }, items());
			game.Tap("btAllowRight");
			Assert.Equal(40003, MGManager.TurnInputData.HuntItemID);

			game.Tap("btCancel");
			Assert.Null(game.Active<UIPageMainGame_HuntDialog>());
			// Cancel clears the choice to -1 and removes the rates shown over the enemies.
			Assert.Equal(-1, MGManager.TurnInputData.HuntItemID);
			Assert.Empty(Texts());
		}
	}

	[Fact]
	public void ContinueOffersGemsWhosePurchaseStaysUnpaidThenShowsTheCostAndContinuesTheQuestOrAsksForGemsAgain()
	{
		using (var game = Start())
		{
			game.Tap("btContinue");
			Assert.Equal("ジェムが足りません", game.Label("title"));
			// The first btRight agrees to buy gems and the second confirms the purchase, which is
			// logged as unpaid and reported as failed.
			game.Tap("btRight");
			game.Tap("btRight");
			Assert.Contains("Billing.purchase gem_pack unpaid", game.Log);
			Assert.Equal("購入できませんでした", game.Label("messageLabel"));
			game.Tap("btLeft");
			Assert.Null(game.Active<UIPageGem_PurchaseYesNoDialog>());
			// Closing the failure shows the cost dialog for 5 gems.
			Assert.Equal("ジェムを5個使って\n再挑戦しますか？", game.Label("text"));

			game.Tap("btRight");
			// Confirming the cost sends continue_div 1, logs the continue event, marks the quest
			// as a retry and moves to the election screen.
			Assert.Equal("1", GameServer.Requests.Last().Value["continue_div"]);
			Assert.Contains("Adjust.trackEvent continue", game.Log);
			Assert.True(Competition_Data.GetData().IsQuestRetry);
			Assert.Contains("RES_ID_UISCREENELECTION is not in this code", game.Log);
		}
		// With successFlg 0 in the continue reply, confirming the cost returns to the gem shortage
		// dialog and no retry is marked.
		using (var game = Start(null, dir => TestGame.EditReply(dir, "quest/continue", reply => reply["result"]["successFlg"] = 0)))
		{
			game.Tap("btContinue");
			game.Tap("btRight");
			game.Tap("btLeft");
			game.Tap("btRight");
			Assert.Equal("ジェムが足りません", game.Label("title"));
			Assert.False(Competition_Data.GetData().IsQuestRetry);
			game.Tap("btLeft");
			Assert.Null(game.Active<UIPageMainGame_ContinueGem>());
		}
	}
}
