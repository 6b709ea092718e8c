using System.Collections;

namespace WeldaNex
{
	/// <summary>
	/// A screen: the page stack of one part of the game; once initialised it opens its page
	/// target with the screen's sender.
	/// </summary>
	public class SAUIScreenBase : SAUIOverFrameManager
	{
		private string _pageTarget;

		public void setPageTarget(string resID)
		{
			_pageTarget = resID;
		}

		protected override IEnumerator UIInit()
		{
			if (_pageTarget != null)
			{
				PageOpen(_pageTarget, SenderObject);
			}
			yield break;
		}
	}
}
