// Stand-in for UniRx's CompositeDisposable and AddTo, which ties a subscription to a GameObject's life.
using System;
using UnityEngine;

namespace UniRx
{
	public class CompositeDisposable : IDisposable
	{
		readonly System.Reactive.Disposables.CompositeDisposable _items = new System.Reactive.Disposables.CompositeDisposable();

		public void Add(IDisposable item) { _items.Add(item); }

		public void Dispose() { _items.Dispose(); }
	}

	public static class DisposableExtensions
	{
		public static T AddTo<T>(this T disposable, CompositeDisposable container) where T : IDisposable
		{
			container.Add(disposable);
			return disposable;
		}

		// Disposed when the component's GameObject is destroyed.
		public static T AddTo<T>(this T disposable, Component component) where T : IDisposable
		{
			var trigger = component.GetComponent<DisposeOnDestroyTrigger>();
			if(trigger == null) trigger = component.gameObject.AddComponent<DisposeOnDestroyTrigger>();
			trigger.Items.Add(disposable);
			return disposable;
		}
	}

	// Hidden component that AddTo puts on a GameObject.
	internal class DisposeOnDestroyTrigger : MonoBehaviour
	{
		internal readonly CompositeDisposable Items = new CompositeDisposable();

		void OnDestroy() { Items.Dispose(); }
	}
}
