using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class FrameTests
{
	[Fact]
	public void GymDetailErrorShowsServerMessageAndOkAsksForMyPage()
	{
		using (var game = new TestGame("RES_ID_UISCREENGYM", null, dir => TestGame.EditReply(dir, "gym/getDetail",
			reply => reply["result"]["ErrorInfo"] = JObject.FromObject(new { errorCode = 3, errorTitle = "Closed", errorMessage = "The gym is closed." }))))
		{
			Assert.Equal("/appli/gym/getDetail.json", GameServer.Requests[0].Key);
			Assert.Equal("The gym is closed.", game.Label("messageLabel"));
			Assert.Equal("Closed", game.Label("titleLabel"));
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());

			game.Tap("btOk");
			Assert.Null(game.Active<UIPageCommon_OkDialog>());
			Assert.Contains("RES_ID_UISCREENMYPAGE is not in this code", game.Log);
		}
	}

	[Fact]
	public void OkClosesItsDialogOrAllPagesOrOpensFollowUpThenCallsBackAfterClose()
	{
		using (var game = new TestGame("RES_ID_UISCREENBASE"))
		{
			var calls = new List<string>();
			UIPageCommon_OkDialog.openDialog(game.Screen, "first", "1", false, () => calls.Add("first"));
			game.Run();
			UIPageCommon_OkDialog.openDialog(game.Screen, "second", "2", false, () => calls.Add("second"));
			game.Run();
			game.Tap("btOk");
			Assert.Equal(new[] { "second" }, calls);
			Assert.Equal("first", game.Label("titleLabel"));

			UIPageCommon_OkDialog.openDialog(game.Screen, "all", "3", true, () => calls.Add("all"));
			game.Run();
			game.Tap("btOk");
			Assert.Equal(new[] { "second", "all", "first" }, calls);
			Assert.True(game.Screen.IsCurrent(game.Screen));

			// The follow-up page covers the dialog, which stays open but takes no touch until the
			// follow-up closes and it resumes.
			UIPageCommon_OkDialog.openDialog(game.Screen, "next", "4", false, () => calls.Add("next"), "RES_ID_UIPAGECOMMON_LOADSEQUENCE");
			game.Run();
			game.Tap("btOk");
			game.Tap("btOk");
			Assert.NotNull(game.Active<UIPageCommon_LoadSequence>());
			game.Screen.BackPage();
			game.Run();
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());
			game.Tap("btOk");
			Assert.NotNull(game.Active<UIPageCommon_LoadSequence>());
			Assert.Equal(3, calls.Count);
		}
	}

	[Fact]
	public void ThreeOptionsReportRightLeftAfterCloseCancelNothingAndDeleteAlways()
	{
		using (var game = new TestGame("RES_ID_UISCREENBASE"))
		{
			var answers = new List<bool>();
			int deletes = 0;
			foreach (string button in new[] { "btRight", "btLeft", "btCancel" })
			{
				UIPageCommon_3OptionsDialog.openDialog(game.Screen, "choose", button, "", answer =>
				{
					answers.Add(answer);
					UIPageCommon_OkDialog.openDialog(game.Screen, "after", "", false);
				}, deleteCallBack: () => deletes++);
				game.Run();
				game.Tap(button);
				Assert.Null(game.Active<UIPageCommon_3OptionsDialog>());
				if (button != "btCancel")
				{
					// The page the callback opened stays: the dialog had closed before it.
					Assert.Equal("after", game.Label("titleLabel"));
					game.Tap("btOk");
				}
			}
			Assert.Equal(new[] { true, false }, answers);
			Assert.Equal(3, deletes);
		}
	}
}
