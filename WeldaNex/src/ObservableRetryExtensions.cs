using System;
using UniRx;

/// <summary>
/// Polling: calls the source again, after the given wait, until a result meets isEnd; that result
/// is passed on.
/// </summary>
public static class ObservableRetryExtensions
{
	public static IObservable<T> ConditionalRetry<T>(this IObservable<T> source, Func<T, bool> isEnd, Func<T, TimeSpan> wait)
	{
		return source.SelectMany(result => isEnd(result)
			? Observable.FromCoroutine<T>(observer => Pass(observer, result))
			: Observable.Timer(wait(result)).SelectMany(_ => source.ConditionalRetry(isEnd, wait)));
	}

	public static IObservable<T> ConditionalRetry<T>(this IObservable<T> source, Func<T, bool> isEnd, TimeSpan wait)
	{
		return source.ConditionalRetry(isEnd, _ => wait);
	}

	private static System.Collections.IEnumerator Pass<T>(IObserver<T> observer, T result)
	{
		observer.OnNext(result);
		observer.OnCompleted();
		yield break;
	}
}
