/*
 * Exposes a rival search view's input, user ID label and two share-button roots.
 */
using UnityEngine;

public class UIObject_RivalSearchView : MonoBehaviour
{
	[SerializeField]
	public UIInput SearchInput;

	[SerializeField]
	public UILabel UserIdLabel;

	[SerializeField]
	public GameObject _shareButtonRootView;

	[SerializeField]
	public GameObject _shareButtonRootView_DMM;
}
