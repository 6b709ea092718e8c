/*
 * Drives the gym screen through TestGame: each test opens it as a given user, taps or fills named
 * widgets, then checks the labels shown and the requests recorded in GameServer.Requests. The
 * helpers work in a chain. Cell finds a person's row by user name, GymButton takes a button inside
 * that row, and Click presses it and runs the loop so the page it opens is in place. LastCall
 * reads the parameters of the newest call to one gym API. Start writes the user id into the shared
 * SAGameSettings instance on every call. Tests pass a callback that receives the data directory
 * and rewrites replies through TestGame.EditReply before the screen loads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using WeldaNex;
using Xunit;

public class GymTests
{
	static TestGame Start(string userID = "1001", Action<string> editData = null)
	{
		// The user id decides leader or member views, so it is set before the screen is built;
		// 1001 is the leader in the default data and 1002 a member.
		SAGameSettings.Instance.UserId = userID;
		return new TestGame("RES_ID_UISCREENGYM", null, editData);
	}

	static UIObjectRivalCell Cell(string userName)
	{
		// Searches all root objects, and Last takes the latest matching cell. If no cell shows the
		// name, Last throws InvalidOperationException and the test fails there.
		return EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<UIObjectRivalCell>()).Last(c => c.UserInfo.UserName == userName);
	}

	static UIButton GymButton(string userName, string button = "gymButton")
	{
		// button is a child path inside the cell, such as gymButton, btDeck or bbsButton. A
		// missing child makes Find return null, and the GetComponent call then throws.
		return Cell(userName).transform.Find(button).GetComponent<UIButton>();
	}

	static void Click(TestGame game, UIButton button)
	{
		// A cell button is clicked directly rather than through game.Tap, so Run is needed to
		// advance the loop before the next tap or assertion sees the opened page.
		button.Click();
		game.Run();
	}

	static Dictionary<string, string> LastCall(string api)
	{
		// Keys are full request paths, so "edit" matches /appli/gym/edit.json. Last throws if that
		// API was never called.
		return GameServer.Requests.Last(r => r.Key == "/appli/gym/" + api + ".json").Value;
	}

	[Fact]
	public void LeaderSeesTheClubWithLeaderButtonsAndCountWithoutApplicants()
	{
		using (var game = Start())
		{
			Assert.Equal("Dojo Kaze", game.Label("gymNameLabel"));
			Assert.Equal("Training every evening.", game.Label("gymInfoLabel"));
			Assert.Equal("[ ジムID : 12 ]", game.Label("idLabel"));
			// The member count of 1 out of 10 leaves out Ren, whose row still shows as an
			// applicant with a judge button.
			Assert.Equal("門下生 1/10", game.Label("memberCountLabel"));
			Assert.Equal("1", game.Label("labelNewMemberCnt"));
			Assert.NotNull(game.Active<UIButton>("btNameChange"));
			Assert.NotNull(game.Active<UIButton>("btShare"));
			// The button label depends on whose row it is: the leader's own row offers dissolving,
			// a member's row offers removal, and an applicant's row offers a judgement.
			Assert.Equal("解 散", Cell("Hayato").transform.Find("gymButton/gymButtonLabel").GetComponent<UILabel>().text);
			Assert.Equal("解 除", Cell("Mio").transform.Find("gymButton/gymButtonLabel").GetComponent<UILabel>().text);
			Assert.Equal("入門判定", Cell("Ren").transform.Find("gymButton/gymButtonLabel").GetComponent<UILabel>().text);
			Assert.True(GymButton("Ren").isEnabled);
		}
	}

	[Fact]
	public void MemberSeesNoLeaderButtonsSetsTheAgentPolicyAndCanOnlyLeave()
	{
		// The finally block puts the shared user id back to the leader's even when an assertion
		// fails part way through.
		try
		{
			using (var game = Start("1002"))
			{
				Assert.Null(game.Active<UIButton>("btNameChange"));
				Assert.Null(game.Active<UIButton>("btWrite"));
				Assert.Null(game.Active<UIButton>("btShare"));
				// A member gets no button on the leader's row and a disabled judge button on the
				// applicant's row.
				Assert.False(GymButton("Hayato").gameObject.activeSelf);
				Assert.False(GymButton("Ren").isEnabled);
				Assert.Equal("エージェント\nOFF", game.Label("agentButtomLabel"));
				game.Tap("btAgent");
				Assert.Equal("おまかせエージェント", game.Label("titleLabel"));
				// The chosen policy is sent only once the dialog closes, as setAgent with policy
				// alone and no gym id.
				game.Tap("buttonList1");
				game.Tap("CloseButton");
				Assert.Equal(new Dictionary<string, string> { { "policy", "1" } }, LastCall("setAgent"));
				Assert.Equal("エージェント\nON", game.Label("agentButtomLabel"));

				// On their own row, a member's only button is for leaving, and the request carries
				// their own id, 1002.
				Click(game, GymButton("Mio"));
				game.Tap("btRight");
				Assert.Equal("1002", LastCall("discipleLeave")["user_id"]);
				Assert.Equal("ジムを脱退しました", game.Label("messageLabel"));
				game.Tap("btOk");
				Assert.Equal("未所属", game.Label("gymName"));
			}
		}
		finally
		{
			SAGameSettings.Instance.UserId = "1001";
		}
	}

	[Fact]
	public void LeaderRenamesAfterTheEmptyNameIsRefusedBeforeAnyCall()
	{
		using (var game = Start())
		{
			game.Tap("btNameChange");
			Assert.Equal("Dojo Kaze", game.Active<UIInput>("nameInput").value);
			// Confirming straight away, with the old name still in the box, is refused with the
			// empty-input message.
			game.Tap("btConfirm");
			Assert.Equal("文字を入力して下さい", game.Label("messageLabel"));
			// Only the request made when the screen opened is recorded, so the refused confirm
			// sent nothing.
			Assert.Single(GameServer.Requests);
			game.Tap("btOk");

			game.Input("nameInput", "Dojo Arashi");
			game.Tap("btConfirm");
			// The edit request carries the new name together with gym id 12.
			Assert.Equal(new Dictionary<string, string> { { "name", "Dojo Arashi" }, { "gym_id", "12" } }, LastCall("edit"));
			game.Tap("btOk");
			Assert.Null(game.Active<UIPageGym_NameChange>());
			Assert.Equal("Dojo Arashi", game.Label("gymNameLabel"));
		}
	}

	[Theory]
	[InlineData("　 ", "スペース以外の文字を入力して下さい")]
	[InlineData("毎日バカ騒ぎ", "入力された文字列は使用できません")]
	[InlineData("Weekly league.", "ジム情報を変更しました")]
	public void DetailIsCheckedBeforeItIsSent(string detail, string message)
	{
		using (var game = Start())
		{
			game.Tap("btWrite");
			game.Input("infoInput", detail);
			game.Tap("btConfirm");
			Assert.Equal(message, game.Label("messageLabel"));
			// A refused detail leaves only the opening request; an accepted one adds the edit
			// call, for a count of 2.
			Assert.Equal(message == "ジム情報を変更しました" ? 2 : 1, GameServer.Requests.Count);
			game.Tap("btOk");
			// The info label changes only when the edit was sent; otherwise it keeps the original
			// text.
			Assert.Equal(message == "ジム情報を変更しました" ? detail : "Training every evening.", game.Label("gymInfoLabel"));
		}
	}

	[Theory]
	[InlineData("btRight", "1", "入門を許可しました")]
	[InlineData("btLeft", "2", "入門希望を却下しました")]
	public void LeaderJudgesAnApplicantAndTheClubReloads(string answer, string status, string message)
	{
		using (var game = Start())
		{
			Click(game, GymButton("Ren"));
			game.Tap(answer);
			Assert.Equal(new Dictionary<string, string> { { "gym_id", "12" }, { "user_id", "1003" }, { "status", status } }, LastCall("discipleUpdate"));
			Assert.Equal(message, game.Label("messageLabel"));
			game.Tap("btOk");
			// After OK the club reloads, so getDetail is the latest request.
			Assert.Equal("/appli/gym/getDetail.json", GameServer.Requests.Last().Key);
			// After the reload Ren appears exactly once on the top page, so the rebuilt list does
			// not duplicate the row.
			Assert.Single(game.Active<UIPageGym_Top>().GetComponentsInChildren<UIObjectRivalCell>(), c => c.UserInfo.UserName == "Ren");
		}
	}

	[Fact]
	public void LeaderRemovesAMemberAndDissolvesTheClub()
	{
		using (var game = Start())
		{
			Click(game, GymButton("Mio"));
			game.Tap("btRight");
			Assert.Equal("1002", LastCall("discipleLeave")["user_id"]);
			Assert.Equal("ジムを脱退させました", game.Label("messageLabel"));
			game.Tap("btOk");
			Assert.Equal("/appli/gym/getDetail.json", GameServer.Requests.Last().Key);

			// Dissolving uses the leader's own row, and the delete request carries only the gym
			// id.
			Click(game, GymButton("Hayato"));
			game.Tap("btRight");
			Assert.Equal("12", LastCall("delete")["gym_id"]);
			game.Tap("btOk");
			Assert.Equal("未所属", game.Label("gymName"));
		}
	}

	[Theory]
	[InlineData("Hayato", "delete")]
	[InlineData("Ren", "discipleUpdate")]
	[InlineData("Mio", "discipleLeave")]
	public void LeaderIsShownTheServersRefusalOfDissolvingJudgingOrRemoving(string userName, string api)
	{
		// Only the reply for the named API gets an ErrorInfo with errorCode 1, so just that action
		// fails.
		using (var game = Start("1001", dir => TestGame.EditReply(dir, "gym/" + api, reply => reply["result"]["ErrorInfo"] = JObject.FromObject(new { errorCode = 1, errorTitle = "エラー", errorMessage = "処理できませんでした" }))))
		{
			Click(game, GymButton(userName));
			game.Tap("btRight");
			Assert.Equal("処理できませんでした", game.Label("messageLabel"));
			game.Tap("btOk");
			// After the error the screen goes to my page rather than the no-club page. getDetail
			// was requested only once, when the screen opened, so there was no reload.
			Assert.Contains("RES_ID_UISCREENMYPAGE", game.Log);
			Assert.Null(game.Active<UIPageGym_Unassigned>());
			Assert.Equal(1, GameServer.Requests.Count(r => r.Key == "/appli/gym/getDetail.json"));
		}
	}

	[Fact]
	public void AutoMatchingPolicyIsSentOnCloseAndTurnsTheAgentButtonOn()
	{
		using (var game = Start())
		{
			UIButton agent = game.Active<UIButton>("btAgent");
			// The agent button sprite is CommonUI_btn_04 while no policy is set and
			// CommonUI_btn_03 once one is set.
			Assert.Equal("CommonUI_btn_04", agent.normalSprite);
			game.Tap("btAgent");
			Assert.Equal("おまかせジム運営", game.Label("titleLabel"));
			game.Tap("buttonList2");
			game.Tap("CloseButton");
			// For a leader the policy goes through edit with the gym id, not through setAgent as
			// it does for a member.
			Assert.Equal(new Dictionary<string, string> { { "gym_id", "12" }, { "policy", "2" } }, LastCall("edit"));
			Assert.Equal("CommonUI_btn_03", agent.normalSprite);
			Assert.Equal("おまかせ\nON", game.Label("agentButtomLabel"));
			Assert.True(game.Active<UILabel>("agentButtomLabel").applyGradient);
		}
	}

	[Fact]
	public void UserWithoutClubSearchesAppliesWithdrawsAndFoundsOne()
	{
		using (var game = Start("1001", NoClub))
		{
			// NoClub makes the opening reply carry a club with id 0, which the screen shows as no
			// club.
			Assert.Equal("未所属", game.Label("gymName"));
			game.Input("idInput", "34");
			game.Tap("btSearch");
			Assert.Equal("34", LastCall("search")["gym_id"]);
			Assert.Equal("Dojo Raimei", game.Label("gymName"));
			Assert.Equal("Sora", Cell("Sora").UserInfo.UserName);
			game.Tap("btApplication");
			Assert.Equal("34", LastCall("request")["gym_id"]);
			game.Tap("btOk");
			// After applying, the application button becomes a withdraw button.
			Assert.Equal("取り下げる", game.Label("labelApplication"));
			game.Tap("btApplication");
			// Withdrawing is discipleUpdate with status 3 and the user's own id; leaders use 1 and
			// 2 when judging.
			Assert.Equal(new Dictionary<string, string> { { "gym_id", "34" }, { "user_id", "1001" }, { "status", "3" } }, LastCall("discipleUpdate"));
			game.Tap("btOk");
			// After withdrawing, the search result is cleared and the application button is gone.
			Assert.Equal("未所属", game.Label("gymName"));
			Assert.Null(game.Active<UIButton>("btApplication"));

			game.Input("nameInput", "Dojo Hikari");
			game.Tap("btEstablishment");
			Assert.Equal("Dojo Hikari", LastCall("create")["name"]);
			game.Tap("btOk");
			Assert.Equal("[ ジムID : 27 ]", game.Label("idLabel"));
		}
	}

	[Fact]
	public void ClubPageSwitchesTabsShowsItsInfoAndSharesItsId()
	{
		using (var game = Start())
		{
			game.Tap("tabList1");
			// Only the second list is active after tapping the second tab, and the selected tab's
			// button is disabled.
			Assert.Equal(new[] { false, true }, new[] { "screenList0", "screenList1" }.Select(n => game.Active<Transform>(n) != null));
			Assert.False(game.Active<UIButton>("tabList1").isEnabled);
			game.Tap("btInfo");
			Assert.Equal("ジム", game.Label("titleLabel"));
			game.Tap("btOk");
			game.Tap("btShare");
			// The share text embeds the gym id, and the official site URL is passed alongside it.
			Assert.Contains("SocialConnector.Share text=今なら【私のデッキ】使える！\nジムID「 12」で待ってます！", game.Log);
			Assert.Contains("url=" + SAGameSettings.Instance.OfficialSiteUrl, game.Log);
		}
	}

	[Fact]
	public void ClubPageOpensTheDecksAndBoardsOfTheClubAndItsPeople()
	{
		using (var game = Start())
		{
			game.Tap("btMasterDeck");
			// The leader's own deck is requested with mascot_flg 1, and a member's deck below with
			// 0.
			Assert.Equal(new Dictionary<string, string> { { "target_user_id", "1001" }, { "mascot_flg", "1" } }, GameServer.Requests.Last().Value);
			Assert.Equal("メインデッキ", game.Label("labelDeckName"));
			game.Tap("btBack");
			Click(game, GymButton("Mio", "btDeck"));
			Assert.Equal(new Dictionary<string, string> { { "target_user_id", "1002" }, { "mascot_flg", "0" } }, GameServer.Requests.Last().Value);
			game.Tap("btBack");
			Click(game, GymButton("Mio", "bbsButton"));
			// bbs_type 1 with a user id opens that person's board; further down, bbs_type 2 with
			// gym id 12 opens the club's board.
			Assert.Equal(new[] { "1", "1002" }, new[] { "bbs_type", "target_cd" }.Select(k => GameServer.Requests.Last().Value[k]));
			game.Tap("CloseButton");
			game.Tap("btMessage");
			Assert.Equal(new[] { "2", "12" }, new[] { "bbs_type", "target_cd" }.Select(k => GameServer.Requests.Last().Value[k]));
			Assert.Equal("Dojo Kaze", game.Label("targetLabel"));
		}
	}

	[Fact]
	public void ACellReusedAtTheFollowLimitTakesTheNewUsersFollowState()
	{
		using (var game = Start())
		{
			UIObjectRivalCell cell = Cell("Ren");
			UIButton follow = cell.transform.Find("cellButton").GetComponent<UIButton>();
			// At the follow limit the follow button is disabled. Assigning another user's info
			// must re-evaluate the button, and Mio's info enables it.
			cell.IsMaxFollow = true;
			Assert.False(follow.isEnabled);
			cell.UserInfo = Cell("Mio").UserInfo;
			Assert.True(follow.isEnabled);
		}
	}

	static void NoClub(string dir)
	{
		// Replaces gymInfo in the getDetail reply with an object holding only id 0.
		TestGame.EditReply(dir, "gym/getDetail", reply => reply["result"]["gymInfo"] = JObject.FromObject(new { id = 0 }));
	}

	[Fact]
	public void FoundingChecksTheNameAndASearchFindingNoClubSaysSo()
	{
		// The search reply's gymInfo id is set to 0, so any search reports that no club was found.
		using (var game = Start("1001", dir => { NoClub(dir); TestGame.EditReply(dir, "gym/search", reply => reply["result"]["gymInfo"]["id"] = 0); }))
		{
			// Founding with an empty name is refused before any create call; the search below
			// never leads to create either.
			game.Tap("btEstablishment");
			Assert.Equal("文字を入力して下さい", game.Label("messageLabel"));
			game.Tap("btOk");
			game.Input("idInput", "99");
			game.Tap("btSearch");
			Assert.Equal("指定したジムが見つかりませんでした", game.Label("messageLabel"));
			Assert.DoesNotContain(GameServer.Requests, r => r.Key == "/appli/gym/create.json");
		}
	}

	[Fact]
	public void PendingApplicationOpensOnItsClubAndAFullClubTakesNoApplication()
	{
		using (var game = Start("1001", dir =>
		{
			NoClub(dir);
			// The pending application is built from the club in the search reply file, read
			// straight from the data directory.
			TestGame.EditReply(dir, "gym/getDetail", reply => reply["result"]["waitingGymInfo"] = new JArray(JObject.Parse(System.IO.File.ReadAllText(dir + "/appli/gym/search.json"))["result"]["gymInfo"]));
			// Nine copies of the first disciple fill the waiting list, which the screen then
			// reports as full.
			TestGame.EditReply(dir, "gym/search", reply => reply["result"]["gymInfo"]["waitingDiscipleInfo"] = new JArray(Enumerable.Repeat(reply["result"]["gymInfo"]["discipleInfo"][0], 9)));
		}))
		{
			// Opening with a pending application shows that club's details and the withdraw button
			// instead of an empty page.
			Assert.Equal("Beginners welcome. Ranked battles on weekends.", game.Label("gymInfoLabel"));
			Assert.Equal("取り下げる", game.Label("labelApplication"));
			game.Tap("btApplication");
			game.Tap("btOk");
			game.Input("idInput", "34");
			game.Tap("btSearch");
			Assert.Equal("このジムの入門枠は一杯です", game.Label("labelDetail"));
			Assert.False(game.Active<UIButton>("btApplication").isEnabled);
		}
	}

	[Fact]
	public void UserWithoutClubSetsTheAgentPolicyWhichTurnsTheButtonOn()
	{
		using (var game = Start("1001", NoClub))
		{
			Assert.Equal("エージェント\nOFF", game.Label("agentButtomLabel"));
			game.Tap("btAgent");
			Assert.Equal("おまかせエージェント", game.Label("titleLabel"));
			game.Tap("buttonList3");
			game.Tap("CloseButton");
			// Without a club, setAgent carries only the chosen policy, here 3.
			Assert.Equal(new Dictionary<string, string> { { "policy", "3" } }, LastCall("setAgent"));
			Assert.Null(game.Active<UIPageGym_AutoMatchingDialog>());
			Assert.Equal("エージェント\nON", game.Label("agentButtomLabel"));
		}
	}
}
