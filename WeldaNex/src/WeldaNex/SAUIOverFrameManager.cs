namespace WeldaNex
{
	/// <summary>
	/// A page stack that also opens pages over the current frame (dialogs): the page below stays shown.
	/// </summary>
	public class SAUIOverFrameManager : SAUIContentManager
	{
		public bool PageOpenOverFrame(string resID, SenderBase sender)
		{
			return RequestOpen(resID, sender, true, true);
		}
	}
}
