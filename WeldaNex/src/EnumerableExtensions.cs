using System;
using System.Collections.Generic;

/// <summary>
/// ForEach on any sequence; the second form calls onCompleted once every item is done.
/// </summary>
public static class EnumerableExtensions
{
	public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
	{
		foreach (T item in source)
		{
			action(item);
		}
	}

	public static void ForEach<T>(this IEnumerable<T> source, Action<T> action, Action onCompleted)
	{
		source.ForEach(action);
		onCompleted();
	}
}
