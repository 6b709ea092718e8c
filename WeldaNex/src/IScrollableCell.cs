using UnityEngine;

/// <summary>
/// A cell that a scroll view builds for one value of its list.
/// </summary>
public interface IScrollableCell<T>
{
	void SetValue(T value);

	T GetValue();

	Transform GetTransform();
}
