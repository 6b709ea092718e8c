/*
 * Exposes the scroll view generator root of a rival list view.
 */
using UnityEngine;

public class UIObject_RivalListView : MonoBehaviour
{
	[SerializeField]
	public UITemplate_ScrollViewGenerator ScrollRoot;
}
