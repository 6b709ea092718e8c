/*
 * Tests the message board dialog and the library detail page through TestGame. Start opens the
 * message view with a sender JSON naming a target board, Kai's user board by default, or with null
 * for the player's own box. Requests are read back from GameServer.Requests by path. Cells are
 * found by the start of their message text, and their buttons are clicked directly, followed by
 * game.Run. The library test builds a sender object naming UIPageOther_Library+Sender with three
 * entries, then checks which entries the detail page's slots show as it moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using WeldaNex;
using Xunit;

public class MessageBoardTests
{
	const string VIEW = "RES_ID_UIPAGEMESSAGEDIALOG_MESSAGEVIEW";
	/// <summary>
	/// TargetCodeDiv 1 with target 2002 opens Kai's board, and requests for it use bbs_type 1.
	/// </summary>
	const string KAI_BOARD = "{\"MessageTargetInfo\":{\"TargetCodeDiv\":1,\"TargetCode\":2002,\"TargetName\":\"カイ\"}}";
	/// <summary>
	/// The colour of the selected tab label; tests compare it exactly.
	/// </summary>
	static readonly Color On = new Color(1f, 0.7058824f, 0f);

	static TestGame Start(string senderJson = KAI_BOARD, Action<string> editData = null)
	{
		SAGameSettings.Instance.UserId = "1001";
		return new TestGame(VIEW, senderJson, editData);
	}

	static Dictionary<string, string> LastCall(string api)
	{
		// Unlike the gym helper, api here includes its folder, as in bbs/getMessageList.
		return GameServer.Requests.Last(r => r.Key == "/appli/" + api + ".json").Value;
	}

	static void TapIn(TestGame game, UIObject_MessageCell cell, string button)
	{
		cell.transform.Find(button).GetComponent<UIButton>().Click();
		game.Run();
	}

	static UIObject_MessageCell Cell(string text)
	{
		// Matching by prefix lets tests name a message by its first words, and Last takes the
		// latest matching cell.
		return EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<UIObject_MessageCell>())
			.Last(c => c.transform.Find("messageLabel").GetComponent<UILabel>().text.StartsWith(text));
	}

	[Fact]
	public void BoardListsMessagesOpensOneAndSendsAReply()
	{
		using (var game = Start())
		{
			// Another user's board loads with request_div 2, newest first (order_div 0).
			Assert.Equal(new Dictionary<string, string> { { "bbs_type", "1" }, { "target_cd", "2002" }, { "request_div", "2" }, { "order_div", "0" } }, LastCall("bbs/getMessageList"));
			Assert.Equal("カイ", game.Label("targetLabel"));
			Assert.Equal(3, EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<UIObject_MessageCell>()).Count());
			TapIn(game, Cell("昨日"), "cellButton");
			Assert.Equal("昨日の試合すごかった！", game.Label("messageLabel"));
			game.Tap("MenuButton");
			// Another user's message can be followed but not deleted.
			Assert.True(game.Active<UIButton>("FollowButton").isEnabled);
			Assert.False(game.Active<UIButton>("DeleteButton").isEnabled);
			game.Tap("ReplyButton");
			Assert.Equal("カイの通信板", game.Label("targetLabel"));
			game.Input("messageInput", "よろしく");
			game.Tap("PostButton");
			Assert.Equal(new Dictionary<string, string> { { "bbs_type", "1" }, { "target_cd", "2002" }, { "body", "よろしく" } }, LastCall("bbs/sendMessage"));
			Assert.Equal("投稿完了", game.Label("titleLabel"));
		}
	}

	[Fact]
	public void OwnBoxShowsItsTabsAndEachTabSendsItsRequestOnce()
	{
		using (var game = Start(null))
		{
			Assert.NotNull(game.Active<Transform>("myMessageBoxTabView"));
			Assert.Null(game.Active<Transform>("otherMessageBoxTabView"));
			Assert.Equal("3", LastCall("bbs/getMessageList")["request_div"]);
			Assert.Equal("0", LastCall("bbs/getMessageList")["bbs_type"]);
			// Own-box tabs send request_div 1 for messages to the player, 0 for messages from
			// them, 4 for favourites and 3 for the timeline.
			foreach (var tab in new[] { ("ToMeButton", "1", "tabLabel_ToMe"), ("FromMeButton", "0", "tabLabel_FromMe"), ("GetFovoriteListButton", "4", "tabLabel_MyFavorite"), ("ToTimeLineButton", "3", "tabLabel_MyTimeLine") })
			{
				game.Tap(tab.Item1);
				Assert.Equal(tab.Item2, LastCall("bbs/getMessageList")["request_div"]);
				Assert.Equal(On, game.Active<UILabel>(tab.Item3).color);
				// Exactly one tab label is highlighted after each switch.
				Assert.Single(EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<UILabel>()), l => l.name.StartsWith("tabLabel") && l.color.Equals(On));
			}
			// The loop ends on the timeline tab, so tapping it again sends no request.
			int calls = GameServer.Requests.Count;
			game.Tap("ToTimeLineButton");
			Assert.Equal(calls, GameServer.Requests.Count);
		}
	}

	[Fact]
	public void ViewReloadsSwitchesToTheChosenBoardOpensTheCommunityAndCloses()
	{
		using (var game = Start())
		{
			game.Tap("ReloadButton");
			Assert.Equal(2, GameServer.Requests.Count(r => r.Key == "/appli/bbs/getMessageList.json"));
			Assert.Equal("2002", LastCall("bbs/getMessageList")["target_cd"]);
			game.Tap("OpenSelectDialogButton");
			game.Tap("MyBoardButton");
			Assert.Null(game.Active<UIPageMessageDialog_SelectTarget>());
			// Choosing the player's board from the select dialog closes it and loads the own box
			// with bbs_type 0 and request_div 3.
			Assert.Equal(new[] { "0", "3" }, new[] { "bbs_type", "request_div" }.Select(k => LastCall("bbs/getMessageList")[k]));
			Assert.NotNull(game.Active<Transform>("myMessageBoxTabView"));
			game.Tap("LobiButton");
			Assert.Contains("CommunityBridge: open the official community", game.Log);
			game.Tap("CloseButton");
			Assert.Null(game.Active<UIPageMessageDialog_MessageView>());
		}
	}

	[Fact]
	public void OtherBoardOrdersByFavouritesAndOwnUserBoardShowsTheOwnTabs()
	{
		using (var game = Start())
		{
			Assert.Null(game.Active<Transform>("myMessageBoxTabView"));
			game.Tap("OtherByFavoriteButton");
			// Sorting by favourites sends order_div 1 and keeps request_div 2.
			Assert.Equal("1", LastCall("bbs/getMessageList")["order_div"]);
			Assert.Equal("2", LastCall("bbs/getMessageList")["request_div"]);
			Assert.Equal(On, game.Active<UILabel>("tabLabel_OrderFovorite").color);
			game.Tap("OtherByLatestButton");
			Assert.Equal("0", LastCall("bbs/getMessageList")["order_div"]);
			Assert.Equal(On, game.Active<UILabel>("tabLabel_OrderLatest").color);
		}
		// A board whose target is the player's own id, 1001, opens as the own box with request_div
		// 3.
		using (var game = Start("{\"MessageTargetInfo\":{\"TargetCodeDiv\":1,\"TargetCode\":1001,\"TargetName\":\"ミナト\"}}"))
		{
			Assert.NotNull(game.Active<Transform>("myMessageBoxTabView"));
			Assert.Equal("3", LastCall("bbs/getMessageList")["request_div"]);
		}
	}

	[Fact]
	public void FavouriteSwitchSendsTheNewStateAndMovesTheCount()
	{
		using (var game = Start())
		{
			UIObject_MessageCell cell = Cell("昨日");
			TapIn(game, cell, "favoriteButton");
			Assert.Equal("1", LastCall("bbs/setFavorite")["favorite_flg"]);
			Assert.Equal("501", LastCall("bbs/setFavorite")["bbs_id"]);
			// Favouriting sends favorite_flg 1 for message 501 and raises the count from 3 to 4;
			// the second tap sends 0 and lowers it back to 3.
			Assert.Equal("4", cell.transform.Find("favoriteNumLabel").GetComponent<UILabel>().text);
			TapIn(game, cell, "favoriteButton");
			Assert.Equal("0", LastCall("bbs/setFavorite")["favorite_flg"]);
			Assert.Equal("3", cell.transform.Find("favoriteNumLabel").GetComponent<UILabel>().text);
		}
	}

	[Fact]
	public void PostToTheChosenBoardWithTwitterLinkedAlsoTweets()
	{
		// Twitter is set up as linked and posting enabled, so a post is also tweeted; the finally
		// block turns the token off again.
		TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable = true;
		AccountManager.IsTwitterPostSetting = true;
		try
		{
			using (var game = Start())
			{
				game.Tap("WriteButton");
				game.Tap("OpenSelectDialogButton");
				game.Tap("MyBoardButton");
				game.Input("messageInput", "よろしく");
				game.Tap("PostButton");
				// The post goes to bbs_type 1 with the player's own id 1001 as target.
				Assert.Equal(new Dictionary<string, string> { { "bbs_type", "1" }, { "target_cd", "1001" }, { "body", "よろしく" } }, LastCall("bbs/sendMessage"));
				// The tweet begins with the message and is followed by hashtags.
				Assert.Contains("Twitter.PostTweet status=よろしく\n\n#", game.Log);
				Assert.Contains(" #カイの通信板", game.Log);
				Assert.Equal("投稿完了", game.Label("titleLabel"));
				game.Tap("btOk");
				// The board reloads once the write page has closed.
				Assert.Null(game.Active<UIPageMessageDialog_Write>());
				// Getting the list twice means the board loaded once on opening and once more
				// after the write page closed.
				Assert.Equal(2, GameServer.Requests.Count(r => r.Key == "/appli/bbs/getMessageList.json"));
			}
		}
		finally
		{
			TwitterConnector.Twitter.TokenHolder.AccessToken.IsEnable = false;
		}
	}

	[Fact]
	public void TextIsCheckedBeforeAnyCall()
	{
		using (var game = Start())
		{
			game.Tap("WriteButton");
			game.Input("messageInput", "a");
			// The post button is enabled only while the input holds text.
			Assert.True(game.Active<UIButton>("PostButton").isEnabled);
			game.Input("messageInput", "");
			Assert.False(game.Active<UIButton>("PostButton").isEnabled);
			game.Input("messageInput", "バカだな");
			game.Tap("PostButton");
			// Text containing a refused word fails the post without any sendMessage request.
			Assert.Equal("投稿失敗", game.Label("titleLabel"));
			Assert.DoesNotContain(GameServer.Requests, r => r.Key == "/appli/bbs/sendMessage.json");
		}
	}

	[Fact]
	public void DetailFavouritesFollowsBlocksReportsOpensItsMenuAndDeletes()
	{
		using (var game = Start())
		{
			TapIn(game, Cell("昨日"), "cellButton");
			game.Tap("MenuButton");
			// MenuButton toggles the menu: the first tap shows it at full scale and the second
			// hides it.
			Assert.Equal(Vector3.one, game.Active<Transform>("menuRootWidget").localScale);
			game.Tap("MenuButton");
			Assert.Null(game.Active<Transform>("menuRootWidget"));
			game.Tap("FavoriteButton");
			Assert.Equal(new[] { "501", "1" }, new[] { "bbs_id", "favorite_flg" }.Select(k => LastCall("bbs/setFavorite")[k]));
			game.Tap("MenuButton");
			game.Tap("FollowButton");
			Assert.Equal("2002", LastCall("bbs/follow")["user_id"]);
			// After following, the follow button is disabled.
			Assert.False(game.Active<UIButton>("FollowButton").isEnabled);
			game.Tap("BlockButton");
			game.Tap("btRight");
			Assert.Equal("2002", LastCall("bbs/block")["user_id"]);
			Assert.Equal("カイさんをブロックしました", game.Label("messageLabel"));
			game.Tap("btOk");
			game.Tap("ReportButton");
			game.Tap("btRight");
			Assert.Equal("501", LastCall("bbs/report")["bbs_id"]);
			Assert.Equal("通報", game.Label("titleLabel"));
			game.Tap("btOk");
			// After reporting, the report button is disabled.
			Assert.False(game.Active<UIButton>("ReportButton").isEnabled);
			game.Tap("CloseButton");
			// The player's own message, 502, can be deleted, and deleting closes the detail page.
			TapIn(game, Cell("ありがとう"), "cellButton");
			game.Tap("MenuButton");
			game.Tap("DeleteButton");
			Assert.Equal("502", LastCall("bbs/deleteMessage")["bbs_id"]);
			Assert.Null(game.Active<UIPageMessageDialog_ShowDetail>());
		}
	}

	[Fact]
	public void ReplayLinkWatchesTheBattleOrTellsItExpiredOrUnknown()
	{
		using (var game = Start())
		{
			TapIn(game, Cell("次は"), "cellButton");
			game.Tap("messageLabel");
			// Tapping the link asks getBattleList for battle 90001, and confirming asks for it
			// with battle_div 8 as a watched battle on the battle screen.
			Assert.Equal("90001", LastCall("pvp/getBattleList")["battle_id"]);
			game.Tap("btRight");
			Assert.Equal("8", LastCall("battle/getBattleInfo")["battle_div"]);
			Assert.Equal(Competition_Data.BattleType.Watching, Competition_Data.GetData().BTType);
			Assert.Equal(90001, Competition_Data.GetData().BTID);
			Assert.IsType<UIScreenMainGame>(game.Screen);
		}
		// ENABLE_VIEW 0 on the listed battle makes the link report that the replay has expired.
		using (var game = Start(KAI_BOARD, data => TestGame.EditReply(data, "pvp/getBattleList", r => r["result"]["battleList"][0]["ENABLE_VIEW"] = 0)))
		{
			TapIn(game, Cell("次は"), "cellButton");
			game.Tap("messageLabel");
			Assert.Equal("再生期限が切れています", game.Label("titleLabel"));
		}
		// An empty battle list makes the link report an unknown replay id.
		using (var game = Start(KAI_BOARD, data => TestGame.EditReply(data, "pvp/getBattleList", r => r["result"]["battleList"] = new JArray())))
		{
			TapIn(game, Cell("次は"), "cellButton");
			game.Tap("messageLabel");
			Assert.Equal("リプレイIDが見つかりませんでした", game.Label("titleLabel"));
		}
	}
}

public class LibraryDetailTests
{
	static TestGame Start(int targetCode)
	{
		// $type names the sender class for Newtonsoft's type-aware reading. Entries get codes
		// 30001 to 30003 in list order, all with GET_DIV 1.
		var sender = new JObject { ["$type"] = "UIPageOther_Library+Sender, WeldaNex", ["TargetCode"] = targetCode,
			["LibList"] = new JArray(new[] { "ウルフ", "ドラゴン", "ゴーレム" }.Select((name, i) => new JObject { ["ITEM_CODE"] = 30001 + i, ["ITEM_NAME"] = name, ["GET_DIV"] = 1 })) };
		return new TestGame("RES_ID_UIPAGEOTHER_LIBRARYDETAIL", sender.ToString());
	}

	// Names shown from the left slot to the right one.
	static string[] Slots()
	{
		// Sorting by local x puts the slot names in order from left to right.
		return EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<UIObjectLibraryDetail>())
			.OrderBy(p => p.transform.localPosition.x).Select(p => p.LibInfo.ITEM_NAME).ToArray();
	}

	[Fact]
	public void ShowsTheChosenEntryMovesToItsNeighboursAndOpensTheCentredBoard()
	{
		using (var game = Start(30002))
		{
			// Opening on 30002 centres Kai's second entry, with its neighbours on either side.
			Assert.Equal(new[] { "ウルフ", "ドラゴン", "ゴーレム" }, Slots());
			game.Tap("btnRight");
			// Moving right centres the third entry, and the following slot wraps round to the
			// first.
			Assert.Equal(new[] { "ドラゴン", "ゴーレム", "ウルフ" }, Slots());
			game.Tap("btnLeft");
			game.Tap("btnLeft");
			// At the first entry the previous shows the entry itself; at the last (above) the following wraps to the first.
			Assert.Equal(new[] { "ウルフ", "ウルフ", "ドラゴン" }, Slots());
			game.Tap("btnBBS");
			Assert.Equal("ウルフ", game.Label("targetLabel"));
			// The board opened is the centred entry's, bbs_type 4 with its code 30001.
			Assert.Equal("4", GameServer.Requests.Last().Value["bbs_type"]);
			Assert.Equal("30001", GameServer.Requests.Last().Value["target_cd"]);
			game.Tap("CloseButton");
			game.Tap("btnClose");
			Assert.Null(game.Active<UIPageOther_LibraryDetail>());
		}
	}
}
