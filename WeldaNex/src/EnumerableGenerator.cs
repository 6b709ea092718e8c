/*
 * Yields an empty, deferred sequence of any element type.
 */
using System.Collections.Generic;

public static class EnumerableGenerator
{
	public static IEnumerable<T> Empty<T>()
	{
		yield break;
	}
}
