using WeldaNex;

/// <summary>
/// The quest select page is not in this code; character select's back button hands it this Sender.
/// </summary>
public class UIPageQuestSelect : UIPageAppBase
{
	public class Sender : SAUIContentBase.SenderBase
	{
		public int ShowTargetQuestID { get; set; }
	}
}
