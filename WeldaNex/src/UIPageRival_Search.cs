/*
 * A rival search page whose init yields once and whose button handler ignores every click.
 */
using WeldaNex;
using System.Collections;

public class UIPageRival_Search : SAUIPageBase
{
	protected override IEnumerator UIInit()
	{
		yield return 0;
	}

	protected override void UIInitEnd()
	{
		base.UIInitEnd();
	}

	protected override void UIUpdate()
	{
		base.UIUpdate();
	}

	protected override void UIButtonClicked(UIButton btn)
	{
	}
}
