using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class FreeBattleTests
{
	private static Dictionary<string, string> Last(string api)
	{
		return GameServer.Requests.Last(r => r.Key == "/appli/" + api + ".json").Value;
	}

	private static void StageInfo(string dir, params int[] selectDivs)
	{
		TestGame.EditReply(dir, "battle/getStageInfo", reply =>
		{
			var list = (JArray)reply["result"]["SELECT_HERO_LIST"];
			for (int i = 0; i < selectDivs.Length; i++) list[i]["SELECT_DIV"] = selectDivs[i];
		});
	}

	[Fact]
	public void TopShowsTheRewardAndAGoodPassphraseEndsOldGamesAndOpensCharacterSelect()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			Assert.Equal("2/5", game.Label("getItemCountLabel"));
			Assert.Equal("RES_ID_I40300001_ICON", game.Active<UISprite>("getItemSprite").spriteName);
			game.Tap("PasswordMatchingButton");
			game.Input("passwordInputLabel", "あいことば1");
			game.Tap("ShareButton_LINE");
			Assert.Contains("OpenURL: line://msg/text/%E5%90%88%E8%A8%80%E8%91%89", game.Log);
			game.Tap("DecisionButton");
			Assert.Equal("1", Last("pvp/endGame")["force"]);
			Assert.Equal("4001", Last("unit/getHeroList")["place_code"]);
			Assert.Equal("Lv.12", game.Label("nameLabel"));
		}
	}

	[Fact]
	public void PassphraseOutsideTheAllowedSetOrWithAnNGWordIsRefused()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			game.Tap("PasswordMatchingButton");
			game.Input("passwordInputLabel", "ab!c");
			game.Tap("DecisionButton");
			Assert.EndsWith("半角英数字・ひらがな", game.Label("messageLabel"));
			game.Tap("btOk");
			game.Input("passwordInputLabel", "fuckyou");
			game.Tap("DecisionButton");
			Assert.Equal("****you", game.Active<UIInput>("passwordInputLabel").value);
			Assert.Equal("注意", game.Label("titleLabel"));
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("endGame.json"));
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
			Assert.Equal("デッキ1/1", game.Label("deckLabel"));
			game.Tap("btCheckDeck");
			Assert.Equal("50110002", Last("unit/getDeckInfo")["deck_group_code"]);
			Assert.Equal("コスト 9/20", game.Label("costLabel"));
			game.Tap("btBack");
			game.Tap("btOk");
			Assert.Equal("50110002", Last("chara/setMainDeck")["item_group_code"]);
			Assert.Equal("1", Last("chara/setMainDeck")["deck_code"]);
			Assert.Contains("RES_ID_UIPageArenaMatchingWait is not in this code", game.Log);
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
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => StageInfo(dir, 2, 2, 2, 2)))
		{
			game.Tap("RandomMatchingButton");
			Assert.False(game.Active<UIPageCharacterSelect>().GetComponentsInChildren<UIButton>().Single(b => b.name == "btOk").isEnabled);
			Assert.Equal("使用可能ヒーローがいません", game.Label("messageLabel"));
		}
	}

	[Fact]
	public void RandomPickDrawsOnlyFromSelectableOrRandomHeroesWithTheirFirstDeck()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => StageInfo(dir, 2, 2, 3, 2)))
		{
			game.Tap("RandomMatchingButton");
			Assert.Equal("ランダム", game.Label("nameLabel"));
			game.Tap("btOk");
			Assert.Equal("50110981", Last("chara/setMainDeck")["item_group_code"]);
			Assert.Equal("1", Last("chara/setMainDeck")["deck_code"]);
		}
	}

	[Fact]
	public void AfterSetMainDeckQuestStartsTheStageAndStageMakerReportsADeletedStage()
	{
		var quest = new Competition_Data { StageInfo = new SelectStageInfo { StageID = 10203 } };
		quest.SetBattleType(Competition_Data.BattleType.Quest);
		quest.Save();
		using (var game = new TestGame("RES_ID_UIPAGECHARACTERSELECT", "{}"))
		{
			game.Tap("btOk");
			Assert.Equal("10203", Last("quest/startStage")["stage_code"]);
			Assert.Equal(10203, Competition_Data.GetData().AreaID);
			Assert.Contains("RES_ID_UISCREENSTAGEPROGRESS is not in this code", game.Log);
		}
		var maker = new Competition_Data();
		maker.SetBattleType(Competition_Data.BattleType.StageMaker);
		maker.Save();
		using (var game = new TestGame("RES_ID_UIPAGECHARACTERSELECT", "{\"MapCode\": 55}", dir =>
			TestGame.EditReply(dir, "maker/startGame", reply => reply["result"]["errorCode"] = 3115)))
		{
			game.Tap("btOk");
			Assert.Equal("55", Last("maker/startGame")["stage_code"]);
			Assert.Equal("既にステージが削除されています", game.Label("messageLabel"));
		}
	}

	[Fact]
	public void NearbyListsUsersFromTheServerAndAChallengeStartsTheMatchWithKpi()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir =>
			TestGame.EditReply(dir, "pvp/startGame", reply => reply["header"]["trkKpi"] = 4)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			Assert.Equal("35.681236", Last("pvp/setLocation")["lat"]);
			Assert.Equal(new[] { "Mio", "Ren" }, game.Screen.GetComponentsInChildren<UIObject_FreeBattlePlayerCell>().Select(c => c.FreeBattleUserInfo.UserName));
			game.Tap("challengeButton");
			Assert.Equal("1003", Last("pvp/startGame")["location_match_uid"]);
			Assert.Equal("880001", Last("pvp/joinWait")["b_id"]);
			Assert.Contains("action=game_pvp_start", game.Log);
			Assert.Contains("label=AC_2001", game.Log);
			Assert.Contains("Adjust.trackEvent pvp_free", game.Log);
			Assert.Equal(880001, Competition_Data.GetData().BTID);
		}
	}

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
			Assert.Contains(GameServer.Requests, r => r.Key.EndsWith("setLocationPoolStatus.json") && r.Value["status"] == "5");
			Assert.DoesNotContain(GameServer.Requests, r => r.Key.EndsWith("joinGame.json"));
		}
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => Challenged(dir, 600)))
		{
			game.Tap("NearOrRivalMatchingButton");
			game.Tap("btOk");
			Assert.Equal("Kai", game.Label("nameLabel"));
			int before = int.Parse(game.Label("remainingTimeLabel").TrimEnd('秒'));
			EngineLoop.RunFrames(30);
			Assert.Equal(before - 1 + "秒", game.Label("remainingTimeLabel"));
			game.Tap("OKButton");
			Assert.Equal("990001", Last("pvp/joinGame")["b_id"]);
			Assert.Equal(990001, Competition_Data.GetData().BTID);
		}
	}

	[Fact]
	public void ProfileShowsTheUsersNameIdRatesAndRankCounts()
	{
		using (var game = new TestGame("RES_ID_UIPAGECOMMON_PROFILE", "{\"UserID\": 1002}"))
		{
			Assert.Equal("1002", Last("user/getProfile")["user_id"]);
			Assert.Equal("Mio", game.Label("labelName"));
			Assert.Equal("1002", game.Label("labelID"));
			Assert.Contains("現在レート：[-]　1380.5", game.Label("labelSeasonRate"));
			Assert.Equal(new[] { "1", "2", "4" }, new[] { "masterCount", "aRankCount", "bRankCount" }.Select(game.Label));
		}
	}
}
