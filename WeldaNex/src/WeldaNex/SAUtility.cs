using System;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

namespace WeldaNex
{
	public class SAUtility
	{
		/// <summary>Runs the waits of SAUtility frame by frame.</summary>
		private class Runner : MonoBehaviour
		{
		}

		private static Runner _runner;

		private static Runner Run
		{
			get
			{
				if (_runner == null)
				{
					_runner = new GameObject("SAUtility").AddComponent<Runner>();
				}
				return _runner;
			}
		}

		public static bool IsNullOrEmpty(string str)
		{
			return string.IsNullOrEmpty(str);
		}

		/// <summary>
		/// Calls onComplete once conditions holds, checking now and then once a frame.
		/// </summary>
		public static void waitConditionsComplete(Func<bool> conditions, Action onComplete)
		{
			Run.StartCoroutine(WaitConditions(conditions, onComplete));
		}

		private static IEnumerator WaitConditions(Func<bool> conditions, Action onComplete)
		{
			while (!conditions())
			{
				yield return null;
			}
			onComplete();
		}

		public static IObservable<bool> waitConditionsCompleteObservable(Func<bool> conditions)
		{
			return Observable.FromCoroutine<bool>(observer => WaitConditions(conditions, () =>
			{
				observer.OnNext(true);
				observer.OnCompleted();
			}));
		}

		public static void callLateNextFlame(Action action)
		{
			Run.StartCoroutine(NextFrame(action));
		}

		private static IEnumerator NextFrame(Action action)
		{
			yield return null;
			action();
		}

		/// <summary>
		/// The time of each frame, once a frame, until disposed.
		/// </summary>
		public static IObservable<float> unscaledDeltaTimeUpdate()
		{
			return Observable.FromCoroutine<float>(observer => EveryFrame(observer));
		}

		private static IEnumerator EveryFrame(IObserver<float> observer)
		{
			while (true)
			{
				yield return null;
				observer.OnNext(Time.unscaledDeltaTime);
			}
		}

		/// <summary>
		/// Lets edit add to dic; gives dic.
		/// </summary>
		public static Dictionary<string, string> chain(Dictionary<string, string> dic, Action<Dictionary<string, string>> edit)
		{
			edit(dic);
			return dic;
		}
	}
}
