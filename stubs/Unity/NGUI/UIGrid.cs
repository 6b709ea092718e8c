// Stands in for NGUI's layout helpers: UIGrid (lines its active children up in order), UIScrollView and UICenterOnChild.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	// Set to lay the grid out on its next update.
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// Places the active children in their hierarchy order, one step apart on a line.
	public void Reposition()
	{
		int index = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (child.gameObject.activeSelf) child.localPosition = new Vector3(index++, 0f, 0f);
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	Vector3 _startPosition;

	void Awake()
	{
		_startPosition = transform.localPosition;
	}

	// Scrolls back to where the view started.
	public void ResetPosition()
	{
		transform.localPosition = _startPosition;
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;

	// Nothing is scrolled here; the centred child is reported to onCenter.
	public void CenterOn(Transform target)
	{
		if (onCenter != null) onCenter(target.gameObject);
	}
}
