/*
 * End-to-end UI tests of the free battle screens against the stub GameServer. Each TestGame starts
 * a screen with optional JSON parameters and an edit hook for the stored replies, and taps and
 * inputs then drive the pages. Assertions read labels, active components, the game log and the
 * request fields the server received; LastCall picks those of the most recent call to an API.
 * Countdowns are driven with EngineLoop.RunFrames, where 30 frames make one second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class FreeBattleTests
{
	private static Dictionary<string, string> LastCall(string api)
	{
		// Each request holds the path and the form fields; Last throws if the API was never
		// called.
		return GameServer.Requests.Last(r => r.Key == "/appli/" + api + ".json").Value;
	}

	private static void SetSelectDivs(string dir, params int[] selectDivs)
	{
		TestGame.EditReply(dir, "battle/getStageInfo", reply =>
		{
			var list = (JArray)reply["result"]["SELECT_HERO_LIST"];
			// Sets SELECT_DIV of the first heroes in order; in these tests, 2 makes a hero
			// unusable.
			for (int i = 0; i < selectDivs.Length; i++) list[i]["SELECT_DIV"] = selectDivs[i];
		});
	}

	[Fact]
	public void TopShowsTheRewardAndAGoodPassphraseEndsOldGamesAndOpensCharacterSelect()
	{
		// trkKpi 4 on the endGame reply goes with the game_pvp_end log line below; the next test,
		// which does not set it, logs none.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => TestGame.EditReply(dir, "pvp/endGame", reply => reply["header"]["trkKpi"] = 4)))
		{
			Assert.Equal("2/5", game.Label("getItemCountLabel"));
			Assert.Equal("RES_ID_I40300001_ICON", game.Active<UISprite>("getItemSprite").spriteName);
			game.Tap("PasswordMatchingButton");
			// A passphrase in the allowed set is shared through LINE as an encoded message URL.
			game.Input("passwordInputLabel", "あいことば1");
			game.Tap("ShareButton_LINE");
			Assert.Contains("OpenURL: line://msg/text/%E5%90%88%E8%A8%80%E8%91%89", game.Log);
			game.Tap("DecisionButton");
			// Deciding forces the end of any open game, then loads heroes with place code 4001.
			Assert.Equal("1", LastCall("pvp/endGame")["force"]);
			Assert.Contains("action=game_pvp_end", game.Log);
			Assert.Equal("4001", LastCall("unit/getHeroList")["place_code"]);
			Assert.Equal("Lv.12", game.Label("nameLabel"));
		}
	}

	[Fact]
	public void InfoDialogsAndDiscipleMatchingWithTheMascotAreasEvent()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("InfoButton");
			Assert.Equal("対戦デッキ選択", game.Label("titleLabel"));
			game.Tap("btOk");
			game.Tap("btInfo");
			Assert.Equal("フリーバトル", game.Label("titleLabel"));
			game.Tap("btOk");
			// The disciple match also forces endGame, but uses place code 4002.
			game.Tap("DeshiBattleButton");
			Assert.Equal("1", LastCall("pvp/endGame")["force"]);
			Assert.DoesNotContain("game_pvp_end", game.Log);
			Assert.Equal("4002", LastCall("unit/getHeroList")["place_code"]);
		}
	}

	[Fact]
	public void RecordingSettingsChangeOnOkOnly()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			Assert.Equal("OFF", game.Label("micLabel"));
			game.Tap("RecSettingButton");
			game.Tap("btMic");
			Assert.Equal("ON", game.Label("micLabel"));
			// Cancel restores the shown settings, so only OK stores them.
			game.Tap("btCancel");
			Assert.Equal("OFF", game.Label("micLabel"));
			game.Tap("RecSettingButton");
			game.Tap("btMic");
			game.Tap("btOk");
			Assert.Null(game.Active<UIPageCommon_LobiRecSettingDialog>());
			// After OK the dialog is closed, and of the three settings only the mic reads ON.
			Assert.Equal(new[] { false, true, false }, new[] { "movieRecLabel", "micLabel", "wipeLabel" }.Select(l => game.Label(l) == "ON"));
			Assert.True(WeldaNex.SAManagerBase<LobiRecManager>.Instance.IsEnableMic);
		}
	}

	[Fact]
	public void PassphraseOutsideTheAllowedSetOrWithAnNGWordIsRefusedAndCancelCloses()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("PasswordMatchingButton");
			// '!' lies outside the allowed set, so the decision is refused with a message.
			game.Input("passwordInputLabel", "ab!c");
			game.Tap("DecisionButton");
			Assert.EndsWith("半角英数字・ひらがな", game.Label("messageLabel"));
			game.Tap("btOk");
			game.Input("passwordInputLabel", "fuckyou");
			game.Tap("DecisionButton");
			// The NG word is masked with asterisks in the input, and a warning dialog opens.
			Assert.Equal("****you", game.Active<UIInput>("passwordInputLabel").value);
			Assert.Equal("注意", game.Label("titleLabel"));
			game.Tap("btOk");
			game.Tap("InfoButton");
			Assert.EndsWith("半角英数字・ひらがな", game.Label("messageLabel"));
			game.Tap("btOk");
			game.Tap("CancelButton");
			Assert.Null(game.Active<UIPageFreeBattle_PasswordSetting>());
			// Neither a refusal nor Cancel reaches endGame.
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("endGame.json"));
		}
	}

	[Fact]
	public void BackKeyLeavesThePassphrasePageForTheTopAndTheTopForMyPage()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("PasswordMatchingButton");
			// Back from the passphrase page returns to the top without leaving the screen; a
			// second back switches to my page.
			game.Back();
			Assert.Null(game.Active<UIPageFreeBattle_PasswordSetting>());
			Assert.True(game.Screen.IsCurrent(game.Active<UIPageFreeBattle_Top>()));
			Assert.DoesNotContain("RES_ID_UISCREENMYPAGE", game.Log);
			game.Back();
			Assert.Contains("RES_ID_UISCREENMYPAGE is not in this code", game.Log);
		}
	}

	[Fact]
	public void BackKeyDoesNothingWhereTheBarIsHidden()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("RandomMatchingButton");
			// Character select hides the bar, so back is ignored there.
			game.Back();
			Assert.True(game.Screen.IsCurrent(game.Active<UIPageCharacterSelect>()));
			Assert.DoesNotContain("RES_ID_UISCREENMYPAGE", game.Log);
		}
	}

	[Fact]
	public void CharacterSelectChoosesAHeroCyclesAndViewsItsDeckThenSetsItAndOpensMatching()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("RandomMatchingButton");
			game.Tap("character1");
			game.Tap("DeckIcon");
			game.Tap("DeckIcon");
			Assert.Equal("デッキ1", game.Label("deckLabel"));
			game.Tap("btCheckDeck");
			// The deck view is fetched for character1's group 50110002 and shows its cost as 9 of
			// 20.
			Assert.Equal("50110002", LastCall("unit/getDeckInfo")["deck_group_code"]);
			Assert.Equal("コスト 9/20", game.Label("costLabel"));
			game.Tap("btBack");
			game.Tap("btOk");
			// OK stores the chosen hero and deck, then opens the matching wait page.
			Assert.Equal("50110002", LastCall("chara/setMainDeck")["item_group_code"]);
			Assert.Equal("1", LastCall("chara/setMainDeck")["deck_code"]);
			Assert.Contains("RES_ID_UIPageArenaMatchingWait is not in this code", game.Log);
		}
	}

	[Fact]
	public void RandomModeThenCostOverKeepsThePageAndBackReturnsToTheTop()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir =>
		{
			// Only the first hero is selectable (1), and setMainDeck answers error 3111, which
			// shows as cost over.
			SetSelectDivs(dir, 1, 2, 2, 2);
			TestGame.EditReply(dir, "chara/setMainDeck", reply => reply["result"]["errorCode"] = 3111);
		}))
		{
			game.Tap("RandomMatchingButton");
			game.Tap("DeckIcon");
			Assert.True(game.Active<UIButton>("btCheckDeck").isEnabled);
			// Choosing random disables the deck check.
			game.Tap("randam");
			Assert.Equal("ランダム", game.Label("nameLabel"));
			Assert.False(game.Active<UIButton>("btCheckDeck").isEnabled);
			game.Tap("btOk");
			// The random pick may draw a selectable hero (here the only one), with its first deck, not the cycled one.
			Assert.Equal(new[] { "50110001", "1" }, new[] { "item_group_code", "deck_code" }.Select(k => LastCall("chara/setMainDeck")[k]));
			Assert.Equal("コストオーバー", game.Label("titleLabel"));
			game.Tap("btOk");
			// After cost over the page stays, and no matching opens.
			Assert.DoesNotContain("RES_ID_UIPageArenaMatchingWait", game.Log);
			game.Tap("btBack");
			Assert.Null(game.Active<UIPageCharacterSelect>());
			Assert.NotNull(game.Active<UIButton>("RandomMatchingButton"));
		}
	}

	[Fact]
	public void CellsFollowTheSelectLimitsAndNoUsableHeroDisablesOk()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("RandomMatchingButton");
			Assert.True(game.Active<UIButton>("character1").isEnabled);
			Assert.False(game.Active<UIButton>("character2").isEnabled);
			Assert.False(game.Active<UIButton>("character3").isEnabled);
		}
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => SetSelectDivs(dir, 2, 2, 2, 2)))
		{
			game.Tap("RandomMatchingButton");
			// With every hero at 2 the list has no usable hero, so OK is disabled.
			Assert.False(game.Active<UIPageCharacterSelect>().GetComponentsInChildren<UIButton>().Single(b => b.name == "btOk").isEnabled);
			Assert.Equal("使用可能ヒーローがいません", game.Label("messageLabel"));
		}
	}

	[Fact]
	public void RandomPickDrawsOnlyFromSelectableOrRandomHeroesWithTheirFirstDeck()
	{
		// Only the third hero is not at 2, so the random draw has one candidate, 50110981, with
		// deck 1.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => SetSelectDivs(dir, 2, 2, 3, 2)))
		{
			game.Tap("RandomMatchingButton");
			Assert.Equal("ランダム", game.Label("nameLabel"));
			game.Tap("btOk");
			Assert.Equal("50110981", LastCall("chara/setMainDeck")["item_group_code"]);
			Assert.Equal("1", LastCall("chara/setMainDeck")["deck_code"]);
		}
	}

	[Fact]
	public void AfterSetMainDeckQuestStartsTheStageAndStageMakerStartsOrReportsADeletedStage()
	{
		// Saved quest data makes OK start stage 10203 and store it as AreaID.
		var quest = new Competition_Data { StageInfo = new SelectStageInfo { StageID = 10203 } };
		quest.SetBattleType(Competition_Data.BattleType.Quest);
		quest.Save();
		using (var game = new TestGame("RES_ID_UIPAGECHARACTERSELECT", "{}"))
		{
			game.Tap("btOk");
			Assert.Equal("10203", LastCall("quest/startStage")["stage_code"]);
			Assert.Equal(10203, Competition_Data.GetData().AreaID);
			Assert.Contains("RES_ID_UISCREENSTAGEPROGRESS is not in this code", game.Log);
		}
		var maker = new Competition_Data();
		maker.SetBattleType(Competition_Data.BattleType.StageMaker);
		maker.Save();
		// Stage maker takes its stage from the MapCode parameter.
		using (var game = new TestGame("RES_ID_UIPAGECHARACTERSELECT", "{\"MapCode\": 55}"))
		{
			game.Tap("btOk");
			Assert.Equal(770001, Competition_Data.GetData().BTID);
			Assert.Contains("RES_ID_UISCREENELECTION is not in this code", game.Log);
		}
		// The data is saved again before the third run, since the second run stored a battle id.
		maker.Save();
		using (var game = new TestGame("RES_ID_UIPAGECHARACTERSELECT", "{\"MapCode\": 55}", dir =>
			TestGame.EditReply(dir, "maker/startGame", reply => reply["result"]["errorCode"] = 3115)))
		{
			game.Tap("btOk");
			Assert.Equal("55", LastCall("maker/startGame")["stage_code"]);
			// Error 3115 from startGame is reported as a deleted stage.
			Assert.Equal("既にステージが削除されています", game.Label("messageLabel"));
		}
	}

	[Fact]
	public void NearbyListsUsersFromTheServerAndAChallengeStartsTheMatchWithKpi()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir =>
			TestGame.EditReply(dir, "pvp/startGame", reply => reply["header"]["trkKpi"] = 4)))
		{
			// The provision deck shows its mark and hides the custom one, and the location call
			// then sends deck_div 2.
			game.Tap("ProvisionDeckButton");
			Assert.True(game.Active<Transform>("provisionDeckToggleMark").gameObject.activeSelf);
			Assert.Null(game.Active<Transform>("customDeckToggleMark"));
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			Assert.Equal(new[] { "35.681236", "2" }, new[] { "lat", "deck_div" }.Select(k => LastCall("pvp/setLocation")[k]));
			Assert.Equal("チャレンジ", game.Label("deckTypeLabel"));
			Assert.Equal(new[] { "Mio", "Ren" }, game.Screen.GetComponentsInChildren<UIObject_FreeBattlePlayerCell>().Select(c => c.FreeBattleUserInfo.UserName));
			game.Tap("UpdateButton");
			// UpdateButton fetches the pool list a second time.
			Assert.Equal(2, GameServer.Requests.Count(r => r.Key.EndsWith("getLocationPoolUserList.json")));
			game.Tap("challengeButton");
			// The join wait runs for battle 880001, the same id that is stored as BTID.
			Assert.Equal(new[] { "1003", "2" }, new[] { "location_match_uid", "d_div" }.Select(k => LastCall("pvp/startGame")[k]));
			Assert.Equal("880001", LastCall("pvp/joinWait")["b_id"]);
			Assert.Contains("action=game_pvp_start", game.Log);
			Assert.Contains("label=AC_2001", game.Log);
			Assert.Contains("Adjust.trackEvent pvp_free", game.Log);
			Assert.Equal(880001, Competition_Data.GetData().BTID);
		}
	}

	[Fact]
	public void ChallengerCancelsWhenTheCountdownEndsButNotOnceTheOpponentAccepted()
	{
		string data = null;
		// Makes join-wait answer no opponent (uid 0) and sets the countdown; data keeps the
		// directory so replies can be edited mid-test.
		Action<string, int> unanswered = (dir, waitTime) =>
		{
			TestGame.EditReply(data = dir, "pvp/joinWait", reply => reply["result"]["uid"] = 0);
			TestGame.EditReply(dir, "pvp/getFreeBattleInfo", reply => reply["result"]["WAIT_TIME"] = waitTime);
		};
		// With a 30-second countdown and no answer, the challenge expires: status 5 is sent and
		// the game is ended by force.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => unanswered(dir, 30)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			game.Tap("challengeButton");
			Assert.Null(game.Active<UIPageFreeBattle_ChallengerDialog>());
			Assert.Equal("5", LastCall("pvp/setLocationPoolStatus")["status"]);
			Assert.Equal("1", LastCall("pvp/endGame")["force"]);
		}
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => unanswered(dir, 600)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			game.Tap("challengeButton");
			Assert.NotNull(game.Active<UIPageFreeBattle_ChallengerDialog>());
			// The opponent has now accepted, so the cancel fails with a notice.
			TestGame.EditReply(data, "pvp/joinWait", reply => reply["result"]["uid"] = 1002);
			game.Tap("CancelButton");
			Assert.Equal("キャンセル失敗", game.Label("titleLabel"));
			// The countdown runs out while the notice is open: the accepted battle is not cancelled.
			EngineLoop.RunFrames(601 * 30);
			game.Tap("btOk");
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("setLocationPoolStatus.json"));
			Assert.Contains("RES_ID_UISCREENELECTION is not in this code", game.Log);
		}
		// The opponent accepts just after the countdown ran out: the next poll starts no game.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir =>
		{
			unanswered(dir, 10);
			TestGame.EditReply(dir, "pvp/joinWait", reply => reply["result"]["polling"] = 10);
		}))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			game.Active<UIButton>("challengeButton").Click();
			EngineLoop.RunUntilIdle(3000, false); // the first poll answered, the countdown still running
			TestGame.EditReply(data, "pvp/joinWait", reply => reply["result"]["uid"] = 1002);
			game.Run();
			// The forced end shows that the cancel went through on expiry, and the late acceptance
			// opens no election screen.
			Assert.Equal("1", LastCall("pvp/endGame")["force"]);
			Assert.DoesNotContain("RES_ID_UISCREENELECTION", game.Log);
		}
		// A failed join-wait is cancelled once, on the notice's OK, also when the countdown ran out meanwhile.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir =>
		{
			unanswered(dir, 5);
			// Join-wait answers with an error, so a failure notice opens.
			TestGame.EditReply(dir, "pvp/joinWait", reply => reply["result"]["errorCd"] = 1);
		}))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			game.Tap("challengeButton");
			Assert.Equal("挑戦失敗", game.Label("titleLabel"));
			// Six seconds pass the 5-second countdown while the notice is open, yet only one
			// status call is sent.
			EngineLoop.RunFrames(6 * 30);
			game.Run();
			game.Tap("btOk");
			Assert.Single(GameServer.Requests, r => r.Key.EndsWith("setLocationPoolStatus.json"));
			Assert.NotNull(game.Active<UIPageFreeBattle_NearUserList>());
		}
	}

	/// <summary>
	/// Makes the pool status report a challenge (status 3) for battle 990001 from user Kai, with
	/// the given countdown.
	/// </summary>
	private static void Challenged(string dir, int waitTime)
	{
		TestGame.EditReply(dir, "pvp/getFreeBattleInfo", reply => reply["result"]["WAIT_TIME"] = waitTime);
		TestGame.EditReply(dir, "pvp/getLocationPoolStatus", reply =>
		{
			reply["result"]["status"] = 3;
			reply["result"]["battle_id"] = 990001;
			reply["result"]["challengerInfo"] = JObject.Parse("{\"user_id\": 1004, \"user_name\": \"Kai\"}");
		});
	}

	[Fact]
	public void AChallengeFromTheServerIsCancelledWhenUnansweredAndJoinedOnOk()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => Challenged(dir, 3)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			// A 3-second countdown runs out unanswered: status 5 is sent and nothing joins.
			Assert.Contains(GameServer.Requests, r => r.Key.EndsWith("setLocationPoolStatus.json") && r.Value["status"] == "5");
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("joinGame.json"));
		}
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => Challenged(dir, 600)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			Assert.Equal("Kai", game.Label("nameLabel"));
			int before = int.Parse(game.Label("remainingTimeLabel").TrimEnd('秒'));
			// 30 frames take one second off the remaining time.
			EngineLoop.RunFrames(30);
			Assert.Equal(before - 1 + "秒", game.Label("remainingTimeLabel"));
			game.Tap("OKButton");
			Assert.Equal("990001", LastCall("pvp/joinGame")["b_id"]);
			Assert.Equal(990001, Competition_Data.GetData().BTID);
			// Accepted: the countdown running out later neither ends the joined game nor leaves again.
			EngineLoop.RunFrames(601 * 30);
			game.Run();
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("endGame.json"));
		}
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => Challenged(dir, 600)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			game.Tap("NoButton");
			Assert.Equal("5", LastCall("pvp/setLocationPoolStatus")["status"]);
			// Not matched: the list is fetched again.
			Assert.Equal(2, GameServer.Requests.Count(r => r.Key.EndsWith("setLocation.json")));
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("joinGame.json"));
		}
	}

	[Fact]
	public void ProfileShowsTheUsersNameIdRatesAndRankCounts()
	{
		using (var game = new TestGame("RES_ID_UIPAGECOMMON_PROFILE", "{\"UserID\": 1002}"))
		{
			// The UserID parameter picks which profile is fetched.
			Assert.Equal("1002", LastCall("user/getProfile")["user_id"]);
			Assert.Equal("Mio", game.Label("labelName"));
			Assert.Equal("1002", game.Label("labelID"));
			Assert.Contains("現在レート：[-]　1380.5", game.Label("labelSeasonRate"));
			Assert.Equal(new[] { "1", "2", "4" }, new[] { "masterCount", "aRankCount", "bRankCount" }.Select(game.Label));
			game.Tap("btnShare");
			// Sharing posts the official site URL, then closes the share dialog and returns to the
			// profile.
			game.Tap("btShare");
			Assert.Contains("SocialConnector.Share text= url=" + WeldaNex.SAGameSettings.Instance.OfficialSiteUrl, game.Log);
			Assert.Null(game.Active<UIPageCommon_ShareDialog>());
			Assert.NotNull(game.Active<UIButton>("btnShare"));
		}
	}
}
