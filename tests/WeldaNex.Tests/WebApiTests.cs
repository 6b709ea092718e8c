/*
 * Tests that start the game at one screen through TestGame, with GameServer serving the shipped
 * replies or a test's edited copy. They check the requests posted, the result classes left in the
 * cache stack, the dialog labels and the game's log. Each test wraps TestGame in using, so Dispose
 * stops the server and clears the state shared between screens before the next test.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using WeldaNex;
using Xunit;

public class WebApiTests
{
	[Fact]
	public void GymDetailPostsUserIdAndItsReplyReachesTheResultClass()
	{
		using (var game = new TestGame("RES_ID_UISCREENGYM"))
		{
			// Opening the gym screen posts exactly one request; Single fails if any other call was
			// sent.
			Assert.Equal("1001", GameServer.Requests.Single().Value["user_id"]);
			API_common.gymInfo gym = CacheStackManager.Stack.get<API_common.gymInfo>();
			Assert.Equal("Dojo Kaze", gym.name);
			Assert.Equal("Mio", gym.discipleInfo[0].USER_NAME);
			Assert.Equal(1001, gym.masterInfo.USER_ID);
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());
		}
	}

	[Fact]
	public void ServerErrorReachesErrorInfoWhoseDialogShowsItAndOkAsksForMyPage()
	{
		// The edit runs on the temporary copy before AppManager starts, so the very first reply
		// already carries the error.
		using (var game = new TestGame("RES_ID_UISCREENGYM", null, dir => TestGame.EditReply(dir, "gym/getDetail",
			reply => reply["result"]["ErrorInfo"] = JObject.FromObject(new { errorCode = 3, errorTitle = "Closed", errorMessage = "The gym is closed." }))))
		{
			Assert.Equal("The gym is closed.", game.Label("messageLabel"));
			Assert.Equal("Closed", game.Label("titleLabel"));
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());

			game.Tap("btOk");
			Assert.Null(game.Active<UIPageCommon_OkDialog>());
			// Tapping OK asks for the my-page screen, and the log line is the only trace of that
			// request.
			Assert.Contains("RES_ID_UISCREENMYPAGE is not in this code", game.Log);
		}
	}

	[Theory]
	[InlineData("btRight")]
	[InlineData("btLeft")]
	public void FailedCallInAPagesInitAsksToRetryAtOnceYesFinishesTheOpenNoLeavesItUnopened(string answer)
	{
		string data = null;
		// Moving the reply file away makes the first call fail, and data keeps the copy's path so
		// the file can be moved back before answering.
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE", null, dir => File.Move(Path.Combine(data = dir, "appli/pvp/getFreeBattleInfo.json"), Path.Combine(dir, "info.json"))))
		{
			Assert.Equal("通信エラーが発生しました。リトライしますか？", game.Label("messageLabel"));
			Assert.NotNull(game.Active<UIPageCommon_LoadSequence>());
			Assert.False(game.Active<UIPageFreeBattle_Top>().IsInitComplete);

			File.Move(Path.Combine(data, "info.json"), Path.Combine(data, "appli/pvp/getFreeBattleInfo.json"));
			game.Tap(answer);
			// Yes (btRight) retries, giving 2 requests; No keeps only the failed one.
			Assert.Equal(answer == "btRight" ? 2 : 1, GameServer.Requests.Count);
			Assert.Equal(answer == "btRight", game.Active<UIPageFreeBattle_Top>().IsInitComplete);
			Assert.Null(game.Active<UIPageCommon_YesNoDialog>());
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());
		}
	}

	[Fact]
	public void KpiScreenTrackingFollowsTheLastReplysTrkKpi()
	{
		string data = null;
		using (var game = new TestGame("RES_ID_UISCREENGYM", null, dir => TestGame.EditReply(data = dir, "gym/getDetail", reply => reply["header"]["trkKpi"] = 9)))
		{
			// The first screen change came before any reply: nothing was sent.
			Assert.DoesNotContain("GAv4 screen", game.Log);
			// From here on the reply's trkKpi is 2, and the two screen changes that follow must
			// log exactly one screen hit.
			TestGame.EditReply(data, "gym/getDetail", reply => reply["header"]["trkKpi"] = 2);
			SAUISystemManager.setScreenChange("RES_ID_UISCREENGYM");
			game.Run();
			SAUISystemManager.setScreenChange("RES_ID_UISCREENGYM");
			game.Run();
			Assert.Single(Regex.Matches(game.Log, "GAv4 screen"));
		}
	}
}
