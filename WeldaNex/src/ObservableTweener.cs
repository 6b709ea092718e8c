/*
 * Turns a float or Vector3 tween into an observable: each subscription starts its own coroutine on
 * one shared runner object, which emits an eased value every frame and completes at the end;
 * disposing the subscription flags the coroutine to stop.
 */
using System;
using System.Collections;
using System.Reactive.Disposables;
using UnityEngine;
using WeldaNex;

/// <summary>
/// 値のトゥイーンを IObservable で流す: 購読の次のフレームから毎フレーム from から to へ補間した値を流し、
/// duration 秒で to を流して完了する。購読を Dispose すると止まる。
/// </summary>
public static class ObservableTweener
{
	public static IObservable<float> FloatTweener(float from, float to, float duration, SATweenCalculator.EaseType easeType)
	{
		return Tween(duration, rate => SATweenCalculator.Calculate(easeType, from, to, rate));
	}

	public static IObservable<Vector3> Vector3Tweener(Vector3 from, Vector3 to, float duration, SATweenCalculator.EaseType easeType)
	{
		return Tween(duration, rate => new Vector3(
			SATweenCalculator.Calculate(easeType, from.x, to.x, rate),
			SATweenCalculator.Calculate(easeType, from.y, to.y, rate),
			SATweenCalculator.Calculate(easeType, from.z, to.z, rate)));
	}

	static TweenRunner _runner;

	static IObservable<T> Tween<T>(float duration, Func<float, T> valueAt)
	{
		return System.Reactive.Linq.Observable.Create<T>(observer =>
		{
			// The runner is made on the first subscription and shared by all tweens afterwards.
			if (_runner == null)
			{
				_runner = new GameObject("ObservableTweener").AddComponent<TweenRunner>();
			}
			BooleanDisposable cancel = new BooleanDisposable();
			_runner.StartCoroutine(Run(observer, cancel, duration, valueAt));
			return cancel;
		});
	}

	static IEnumerator Run<T>(IObserver<T> observer, BooleanDisposable cancel, float duration, Func<float, T> valueAt)
	{
		float startTime = Time.time;
		float rate = 0f;
		while (rate < 1f)
		{
			yield return null;
			if (cancel.IsDisposed) yield break;
			// Example: with a duration of 2 s and 0.5 s elapsed, rate is 0.25; a duration of zero
			// or less jumps straight to 1, so to is emitted once and the tween completes.
			rate = duration > 0f ? Math.Min(1f, (Time.time - startTime) / duration) : 1f;
			observer.OnNext(valueAt(rate));
		}
		observer.OnCompleted();
	}

	// トゥイーンのコルーチンを回すだけのオブジェクト
	class TweenRunner : MonoBehaviour
	{
	}
}
