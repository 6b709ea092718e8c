// Stand-in for UniRx's Unit, Subject and ReactiveProperty, on System.Reactive's subjects.
using System;
using System.Collections.Generic;

namespace UniRx
{
	public struct Unit
	{
		public static readonly Unit Default = new Unit();
	}

	/// <summary>
	/// This stub offers only OnNext, whereas UniRx's Subject also has OnCompleted and OnError.
	/// </summary>
	public class Subject<T> : IObservable<T>
	{
		readonly System.Reactive.Subjects.Subject<T> _subject = new System.Reactive.Subjects.Subject<T>();

		public void OnNext(T value) { _subject.OnNext(value); }

		public IDisposable Subscribe(IObserver<T> observer) { return _subject.Subscribe(observer); }
	}

	// Gives the current value on subscribe, then only changes to a different value.
	public class ReactiveProperty<T> : IObservable<T>
	{
		readonly System.Reactive.Subjects.BehaviorSubject<T> _subject;

		public ReactiveProperty() : this(default(T)) { }

		public ReactiveProperty(T initialValue) { _subject = new System.Reactive.Subjects.BehaviorSubject<T>(initialValue); }

		public T Value
		{
			get { return _subject.Value; }
			set { if(!EqualityComparer<T>.Default.Equals(_subject.Value, value)) _subject.OnNext(value); }
		}

		public IDisposable Subscribe(IObserver<T> observer) { return _subject.Subscribe(observer); }
	}

	public class BoolReactiveProperty : ReactiveProperty<bool>
	{
		public BoolReactiveProperty(bool initialValue) : base(initialValue) { }
	}
}
