using System.Linq;
using System.Reflection;
using WeldaNex;
using Xunit;
public class TmpH7
{
	[Fact]
	public void Drops()
	{
		SAStackManager.set<Competition_Data>("BATTLEINFO", null);
		using (var game = new TestGame("RES_ID_UISCREENMAINGAME"))
		{
			game.Tap("btDebug");
			game.Tap("btItem");
			Assert.Equal("ゲームモード", game.Label("backLabel"));
			foreach (var b in game.Active<UIPageMainGame_Menu_Debug>().GetComponentsInChildren<UIButton>().Where(b => b.name.Contains("StageMaker"))) b.Click();
			game.Run();
			int n(string f) => ((System.Collections.IDictionary)typeof(MGStageInfo).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MGManager.StageInfo)).Count;
			Assert.Equal(1, n("_playerItemDic"));
			Assert.Equal(1, n("_enemyItemDic"));
			game.Tap("btBack");
			Assert.NotNull(game.Active<UIPageMainGame_Menu_Debug>());
			game.Tap("btGuardianEnemy");
			Assert.All(MGManager.StageInfo.Field3DWork.EnemyRideEvenOnceFlg, f => Assert.False(f));
		}
	}
}
