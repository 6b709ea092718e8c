using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using WeldaNex;
using Rx = System.Reactive.Linq.Observable;

/// <summary>
/// One step of a LoadSequenceHandler.
/// </summary>
public interface ILoadSequenceHandler
{
	/// <summary>
	/// Runs the step; gives one value, the result callback, which the sequence calls after the
	/// loading page's close request.
	/// </summary>
	IObservable<Action> AsObservable();
}

/// <summary>
/// Web API call API_x_y.result (appli/x/y.json); a failed call asks to retry.
/// </summary>
public class WebAPICallHandler<T> : ILoadSequenceHandler
{
	private Dictionary<string, string> _apiParam;
	private Action<T> _callback;
	private SAUIContentManager _contentRoot;

	public WebAPICallHandler(Dictionary<string, string> apiParam, Action<T> callback, SAUIContentManager contentRoot)
	{
		_apiParam = apiParam;
		_callback = callback;
		_contentRoot = contentRoot;
	}

	public WebAPICallHandler(Dictionary<string, string> apiParam, SAUIContentManager contentRoot) : this(apiParam, null, contentRoot)
	{
	}

	public IObservable<Action> AsObservable()
	{
		var call = SAManagerBase<AppWWWManager>.Instance.callWebAPIAsObservable<T>(AppWWWManager.GetAPIPath<T>(), _apiParam)
			.DoOnErrorRetryDialog(_contentRoot, LoadSequenceHandler.RETRY_MESSAGE);
		return Rx.Select(call, result => (Action)(() => { if (_callback != null) _callback(result); }));
	}
}

/// <summary>
/// Any observable as a step; a failure asks to retry with the given message.
/// </summary>
public class ObservableHandler<T> : ILoadSequenceHandler
{
	private IObservable<T> _observable;
	private string _errorMessage;
	private SAUIContentManager _contentRoot;

	public ObservableHandler(IObservable<T> observable, string errorMessage, SAUIContentManager contentRoot)
	{
		_observable = observable;
		_errorMessage = errorMessage;
		_contentRoot = contentRoot;
	}

	public IObservable<Action> AsObservable()
	{
		var last = Rx.LastOrDefaultAsync(_observable.DoOnErrorRetryDialog<T, Exception>(_contentRoot, _errorMessage));
		return Rx.Select(last, _ => (Action)(() => { }));
	}
}

/// <summary>
/// Runs its handlers in order behind the loading page, then asks the page to close and calls
/// their result callbacks in order, then the end callback.
/// </summary>
public class LoadSequenceHandler : IEnumerable
{
	public const string RETRY_MESSAGE = "通信エラーが発生しました。リトライしますか？";

	private const string RES_ID_LOADSEQUENCE = "RES_ID_UIPAGECOMMON_LOADSEQUENCE";

	private SAUIContentManager _contentRoot;
	private Action _onEnd;
	private List<ILoadSequenceHandler> _handlers = new List<ILoadSequenceHandler>();

	public LoadSequenceHandler(SAUIContentManager contentRoot, params ILoadSequenceHandler[] handlers) : this(contentRoot, null, handlers)
	{
	}

	public LoadSequenceHandler(SAUIContentManager contentRoot, Action onEnd, params ILoadSequenceHandler[] handlers)
	{
		_contentRoot = contentRoot;
		_onEnd = onEnd;
		_handlers.AddRange(handlers);
	}

	public void Add(ILoadSequenceHandler handler)
	{
		_handlers.Add(handler);
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return _handlers.GetEnumerator();
	}

	public void StartSequence()
	{
		AsObservable().Subscribe(_ => { }, ex => { });
	}

	/// <summary>
	/// Gives one Unit at the end; when a retry is declined the error passes on and no callback runs.
	/// </summary>
	public IObservable<Unit> AsObservable()
	{
		return Observable.FromCoroutine<Unit>(observer => Run(observer));
	}

	private IEnumerator Run(IObserver<Unit> observer)
	{
		// Over the frame, the loading page covers the screen at once, also while a page is still opening.
		var overFrame = _contentRoot as SAUIOverFrameManager;
		if (overFrame != null) overFrame.PageOpenOverFrame(RES_ID_LOADSEQUENCE, null); else _contentRoot.PageOpen(RES_ID_LOADSEQUENCE, null, true);
		var callbacks = new List<Action>();
		Exception error = null;
		foreach (var handler in _handlers)
		{
			bool isEnd = false;
			handler.AsObservable().Subscribe(callbacks.Add, ex => { error = ex; isEnd = true; }, () => isEnd = true);
			while (!isEnd)
			{
				yield return null;
			}
			if (error != null)
			{
				break;
			}
		}
		// The loading page closes before any page or dialog the callbacks open.
		_contentRoot.BackPage();
		if (error != null)
		{
			observer.OnError(error);
			yield break;
		}
		callbacks.ForEach(callback => callback());
		if (_onEnd != null)
		{
			_onEnd();
		}
		observer.OnNext(Unit.Default);
		observer.OnCompleted();
	}
}

public static class LoadSequenceObservableExtensions
{
	/// <summary>
	/// On TException asks "message" in a yes/no dialog: yes subscribes again, no passes the error on.
	/// </summary>
	public static IObservable<T> DoOnErrorRetryDialog<T, TException>(this IObservable<T> source, SAUIContentManager contentRoot, string message) where TException : Exception
	{
		return Rx.Catch<T, TException>(source, ex => Rx.SelectMany(AskRetry(contentRoot, message),
			isYes => isYes ? source.DoOnErrorRetryDialog<T, TException>(contentRoot, message) : Rx.Throw<T>(ex)));
	}

	public static IObservable<T> DoOnErrorRetryDialog<T>(this IObservable<T> source, SAUIContentManager contentRoot, string message)
	{
		return source.DoOnErrorRetryDialog<T, SAWWWManagerBase<AppWWWManager>.CallAPIException>(contentRoot, message);
	}

	private static IObservable<bool> AskRetry(SAUIContentManager contentRoot, string message)
	{
		return Rx.Create<bool>(observer =>
		{
			UIPageCommon_YesNoDialog.openDialog(contentRoot, "エラー", message, string.Empty, isYes =>
			{
				observer.OnNext(isYes);
				observer.OnCompleted();
			}, WORD_LIST.ANSWER_YES, WORD_LIST.ANSWER_NO);
			return () => { };
		});
	}
}
