using System;
using UnityEngine;

/// <summary>
/// Sits on a message label: a touch on one of its [url=...] links hands the link's url on.
/// </summary>
public class UIObject_MessageCellLabel : MonoBehaviour
{
	public Action<string> onClickCallback { get; set; }

	void OnClick()
	{
		string url = GetComponent<UILabel>().GetUrlAtPosition(UICamera.lastWorldPosition);
		if (url != null && onClickCallback != null)
		{
			onClickCallback(url);
		}
	}
}
