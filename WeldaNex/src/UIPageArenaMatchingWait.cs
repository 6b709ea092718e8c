using WeldaNex;

/// <summary>
/// The arena matching-wait page is not in this code; character select hands it this Sender.
/// </summary>
public class UIPageArenaMatchingWait : UIPageAppBase
{
	public class Sender : SAUIContentBase.SenderBase
	{
		public string Password { get; set; }
		public int MapCode { get; set; }
		public int EventCode { get; set; }
		public int ArenaCode { get; set; }
		public string ArenaBGName { get; set; }
		public bool IsFrendBattle { get; set; }
		public bool IsUseProvisionDeck { get; set; }
		public int DeckCode { get; set; }
		public int DeckGroupCode { get; set; }
	}
}
