using UnityEngine;

/// <summary>
/// A tab: a button that switches the page's screen. The tab shown takes no touch.
/// </summary>
public class UICommonObject_Tab4 : MonoBehaviour
{
	public void ChangeStatus(bool isEnable)
	{
		GetComponent<UIButton>().isEnabled = isEnable;
	}
}
