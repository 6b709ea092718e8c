using System.Collections.Generic;
using WeldaNex;

/// <summary>
/// The library list page is not in this code; its Sender also opens the detail page.
/// </summary>
public class UIPageOther_Library
{
	public class Sender : SAUIContentBase.SenderBase
	{
		public List<API_library_getList.LibInfo> LibList { get; set; }

		/// <summary>ITEM_CODE of the chosen entry.</summary>
		public int TargetCode { get; set; }
	}
}
