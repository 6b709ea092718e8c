using System.Collections.Generic;
using UnityEngine;
using WeldaNex;

/// <summary>
/// A scroll view's content: one cell from the cell prefab for each value, in the list's order.
/// </summary>
public class UITemplate_ScrollViewGenerator : MonoBehaviour
{
	public class CellGenerator
	{
		public List<IScrollableCell<object>> CellList { get; } = new List<IScrollableCell<object>>();
	}

	public CellGenerator ScrollCellGenerator { get; } = new CellGenerator();

	[SerializeField]
	private UISprite _scrollBar;

	/// <summary>
	/// Replaces the cells with new ones for the values; a given scroll bar sprite is set on the bar,
	/// and onCreated is called once the cells are made.
	/// </summary>
	public void SetUp(GameObject cellPrefab, List<object> values, SAResourceManager.SpritePair scrollBarSprite = null, System.Action onCreated = null)
	{
		if (scrollBarSprite != null)
		{
			scrollBarSprite.SetSprite(_scrollBar);
		}
		ScrollCellGenerator.CellList.ForEach(cell => Destroy(cell.GetTransform().gameObject));
		ScrollCellGenerator.CellList.Clear();
		foreach (object value in values)
		{
			IScrollableCell<object> cell = SACustomBehaviour.CreateWork(cellPrefab, transform).GetComponent<IScrollableCell<object>>();
			cell.SetValue(value);
			ScrollCellGenerator.CellList.Add(cell);
		}
		if (onCreated != null)
		{
			onCreated();
		}
	}
}
