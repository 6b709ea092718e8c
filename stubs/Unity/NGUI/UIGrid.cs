// Stands in for NGUI's layout helpers: UIGrid (lays its children out in cells), UIScrollView and UICenterOnChild.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// Cells per line; 0 puts every child on one line.
	public int maxPerLine;
	// Set to lay the grid out on its next update.
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// Places the active children, in their hierarchy order, line by line from the top left.
	public void Reposition()
	{
		int index = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf) continue;
			int column = maxPerLine > 0 ? index % maxPerLine : index;
			int line = maxPerLine > 0 ? index / maxPerLine : 0;
			child.localPosition = new Vector3(cellWidth * column, 0f - cellHeight * line, 0f);
			index++;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	Vector3 mStartPosition;

	void Awake()
	{
		mStartPosition = transform.localPosition;
	}

	// Scrolls back to where the view started.
	public void ResetPosition()
	{
		transform.localPosition = mStartPosition;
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
