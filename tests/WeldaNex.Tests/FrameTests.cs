/*
 * UI tests for the common dialogs, driven through TestGame: OK dialogs stacked over a page, an OK
 * dialog with a follow-up page, and the three-option dialog's callbacks. Each test taps buttons by
 * name and reads the labels of the active page.
 */
using System.Collections.Generic;
using Xunit;

public class FrameTests
{
	[Fact]
	public void OkClosesOnlyItsDialogOrAllDialogsOverThePageWithAllCloseAndCallsBackAfterClose()
	{
		using (var game = new TestGame("RES_ID_UISCREENFREEBATTLE"))
		{
			var top = game.Active<UIPageFreeBattle_Top>();
			// The info button opens the first dialog; a second dialog opened over it is closed on
			// its own by its OK.
			game.Tap("InfoButton");
			UIPageCommon_OkDialog.openDialog(game.Screen, "second", "");
			game.Run();
			game.Tap("btOk");
			Assert.Equal("対戦デッキ選択", game.Label("titleLabel"));
			Assert.False(game.Screen.IsCurrent(top));

			// The page the callback opens stays: the dialog had closed before it.
			UIPageCommon_OkDialog.openDialog(game.Screen, "all", "", true, () => UIPageCommon_OkDialog.openDialog(game.Screen, "after", ""));
			game.Run();
			game.Tap("btOk");
			Assert.Equal("after", game.Label("titleLabel"));
			game.Tap("btOk");
			Assert.True(game.Screen.IsCurrent(top));
		}
	}

	[Fact]
	public void OkOpensItsFollowUpPageWhichCoversTheDialogUntilItClosesAndTheDialogResumes()
	{
		using (var game = new TestGame("RES_ID_UISCREENBASE"))
		{
			UIPageCommon_OkDialog.openDialog(game.Screen, "next", "", false, null, "RES_ID_UIPAGECOMMON_LOADSEQUENCE");
			game.Run();
			game.Tap("btOk");
			var followUp = game.Active<UIPageCommon_LoadSequence>();
			// While the follow-up page covers the dialog, OK taps reach the follow-up and not the
			// dialog.
			game.Tap("btOk");
			Assert.Same(followUp, game.Active<UIPageCommon_LoadSequence>());

			game.Screen.BackPage();
			game.Run();
			Assert.Null(game.Active<UIPageCommon_LoadSequence>());
			// Once the follow-up closes, the dialog's OK works again and opens a new follow-up.
			game.Tap("btOk");
			Assert.NotNull(game.Active<UIPageCommon_LoadSequence>());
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
					UIPageCommon_OkDialog.openDialog(game.Screen, "after", "");
				}, deleteCallBack: () => deletes++);
				game.Run();
				game.Tap(button);
				Assert.Null(game.Active<UIPageCommon_3OptionsDialog>());
				// Cancel calls no answer callback, so no "after" dialog opens.
				if (button != "btCancel")
				{
					// The page the callback opened stays: the dialog had closed before it.
					Assert.Equal("after", game.Label("titleLabel"));
					game.Tap("btOk");
				}
			}
			Assert.Equal(new[] { true, false }, answers);
			// The delete callback runs for each of the three buttons, Cancel included.
			Assert.Equal(3, deletes);
		}
	}
}
