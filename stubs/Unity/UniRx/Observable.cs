// Stand-in for UniRx's Observable operators; System.Reactive does the work, time and coroutines run on the engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Disposables;
using UnityEngine;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
	public static class Observable
	{
		// The coroutine runs on the dispatcher from the moment of subscribing; disposing stops it.
		public static IObservable<T> FromCoroutine<T>(Func<IObserver<T>, IEnumerator> coroutine)
		{
			return Rx.Create<T>(observer => {
				var cancel = new BooleanDisposable();
				ObservableDispatcher.Instance.StartCoroutine(Run(coroutine(observer), observer, cancel));
				return cancel;
			});
		}

		public static IObservable<long> Timer(TimeSpan dueTime)
		{
			return FromCoroutine<long>(observer => TimerCore(dueTime, observer));
		}

		public static IObservable<T> Merge<T>(params IObservable<T>[] sources) { return Rx.Merge(sources); }

		public static IObservable<T> Merge<T>(this IEnumerable<IObservable<T>> sources) { return Rx.Merge(sources); }

		public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) { return Rx.Where(source, predicate); }

		public static IObservable<T> WhereNotNull<T>(this IObservable<T> source) { return Rx.Where(source, x => x != null); }

		public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext) { return Rx.Do(source, onNext); }

		public static IObservable<T> DoOnCompleted<T>(this IObservable<T> source, Action onCompleted) { return Rx.Do(source, _ => { }, onCompleted); }

		public static IObservable<TR> SelectMany<T, TR>(this IObservable<T> source, Func<T, IObservable<TR>> selector) { return Rx.SelectMany(source, selector); }

		// Runs onNext for each value, then gives one Unit when the source completes.
		public static IObservable<Unit> ForEachAsync<T>(this IObservable<T> source, Action<T> onNext)
		{
			return Rx.Create<Unit>(observer => Rx.Do(source, onNext).Subscribe(_ => { }, observer.OnError, () => {
				observer.OnNext(Unit.Default);
				observer.OnCompleted();
			}));
		}

		// On an error calls onError and subscribes again after delay, at most retryCount times; then the error passes on.
		public static IObservable<T> OnErrorRetry<T>(this IObservable<T> source, Action<Exception> onError, int retryCount, TimeSpan delay)
		{
			return Rx.Defer(() => {
				int retried = 0;
				IObservable<T> attempt = null;
				attempt = Rx.Catch<T, Exception>(source, ex => {
					onError(ex);
					return retried++ < retryCount ? Rx.SelectMany(Timer(delay), _ => attempt) : Rx.Throw<T>(ex);
				});
				return attempt;
			});
		}

		// A coroutine yields this to wait until the observable completes. A failed one never completes, so the code
		// after the wait, which reads what it delivered, does not run.
		public static IEnumerator ToAwaitableEnumerator<T>(this IObservable<T> source)
		{
			bool done = false;
			using(source.Subscribe(_ => { }, _ => { }, () => done = true))
			{
				while(!done) yield return null;
			}
		}

		static IEnumerator Run<T>(IEnumerator routine, IObserver<T> observer, BooleanDisposable cancel)
		{
			while(!cancel.IsDisposed)
			{
				bool next;
				try { next = routine.MoveNext(); }
				catch(Exception e) { observer.OnError(e); yield break; }
				if(!next) yield break;
				yield return routine.Current;
			}
		}

		static IEnumerator TimerCore(TimeSpan dueTime, IObserver<long> observer)
		{
			yield return new WaitForSeconds((float)dueTime.TotalSeconds);
			observer.OnNext(0L);
			observer.OnCompleted();
		}
	}

	// Hidden behaviour that hosts the observables' coroutines; made again once the engine has destroyed it.
	internal class ObservableDispatcher : MonoBehaviour
	{
		static ObservableDispatcher _instance;

		internal static ObservableDispatcher Instance
		{
			get
			{
				if(_instance == null) _instance = new GameObject("ObservableDispatcher").AddComponent<ObservableDispatcher>();
				return _instance;
			}
		}
	}
}
