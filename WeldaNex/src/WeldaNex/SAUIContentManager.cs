using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// The page stack. Opening and closing are queued and run one after another; IsStateIdle
	/// tells that none is waiting or running. A page opened over another hides the one below
	/// (unless it is an overlay, which keeps it shown); when it closes, the one below resumes.
	/// Over-frame pages (dialogs, the loading page: overlays) open, and close while on top, on a queue
	/// of their own, so they come up at once, also while a page is still opening; a page request
	/// waits for the over-frame requests on their way.
	/// </summary>
	public class SAUIContentManager : SAUIContentBase
	{
		private readonly List<SAUIContentBase> _pages = new List<SAUIContentBase>();
		private readonly SARequestQueue _requests = new SARequestQueue();
		private readonly SARequestQueue _overFrameRequests = new SARequestQueue();
		private readonly HashSet<SAUIContentBase> _overlays = new HashSet<SAUIContentBase>();
		private readonly HashSet<SAUIContentBase> _overFrames = new HashSet<SAUIContentBase>();

		public SAStackManager Stack { get; } = new SAStackManager();

		public bool IsStateIdle
		{
			get { return !_requests.IsBusy && !_overFrameRequests.IsBusy; }
		}

		/// <summary>The top page, or this manager when no page is open.</summary>
		private SAUIContentBase Current
		{
			get { return _pages.Count > 0 ? _pages[_pages.Count - 1] : this; }
		}

		/// <summary>An over-frame page is on top or on its way: a back then goes on the over-frame queue.</summary>
		private bool IsOverFrameOnTop
		{
			get { return _overFrames.Contains(Current) || _overFrameRequests.IsBusy; }
		}

		public virtual bool IsCurrent(SAUIContentBase content)
		{
			return Current == content;
		}

		public bool PageOpen(string resID, SenderBase sender = null, bool isOverlay = false)
		{
			return RequestOpen(resID, sender, isOverlay, false);
		}

		protected bool RequestOpen(string resID, SenderBase sender, bool isOverlay, bool isOverFrame)
		{
			GameObject prefab = Resources.Load<GameObject>(resID);
			if (prefab == null)
			{
				Debug.Log(resID + " is not in this code");
				return false;
			}
			Request(Open(resID, prefab, sender, isOverlay, isOverFrame), isOverFrame);
			return true;
		}

		/// <summary>
		/// Also takes the animation flag (always true in this code: pages here open at once) and a
		/// callback run once the page is open and the stack is idle.
		/// </summary>
		public bool PageOpen(string resID, SenderBase sender, bool isOverlay, bool isAnimation, System.Action onOpened)
		{
			bool result = PageOpen(resID, sender, isOverlay);
			if (result && onOpened != null)
			{
				SAUtility.waitConditionsComplete(() => IsStateIdle, onOpened);
			}
			return result;
		}

		public bool PageOpen(string resID, bool isOverlay)
		{
			return PageOpen(resID, null, isOverlay);
		}

		public void BackPage()
		{
			Request(Back(false), IsOverFrameOnTop);
		}

		/// <summary>Closes the top page and every overlay below it, down to the page they were opened over.</summary>
		public void BackPageAll()
		{
			Request(Back(true), IsOverFrameOnTop);
		}

		public void LoadRequest(string resID)
		{
			Loader.Request(resID);
		}

		public void LoadRequest<T>(string resID)
		{
			Loader.Request<T>(resID);
		}

		public bool IsLoadEnd
		{
			get { return Loader.IsLoadEnd; }
		}

		public T GetResource<T>(string resID)
		{
			return Loader.Get<T>(resID);
		}

		private void Request(IEnumerator request, bool isOverFrame)
		{
			if (isOverFrame) _overFrameRequests.Request(this, request); else _requests.Request(this, request, _overFrameRequests);
		}

		private IEnumerator Open(string resID, GameObject prefab, SenderBase sender, bool isOverlay, bool isOverFrame)
		{
			SAUIContentBase below = Current;
			if (below != this && !isOverlay)
			{
				yield return below.Hide();
			}
			GameObject go = Instantiate(prefab);
			go.name = resID;
			go.transform.parent = CacheTransform;
			SAUIContentBase page = go.GetComponent<SAUIContentBase>();
			page.ContentRoot = this;
			page.SenderObject = sender;
			_pages.Add(page);
			if (isOverlay) _overlays.Add(page);
			if (isOverFrame) _overFrames.Add(page);
			yield return page.Open();
		}

		/// <summary>Closes every page, top first, resuming none (the screen is going).</summary>
		internal IEnumerator CloseAll()
		{
			while (_pages.Count > 0)
			{
				SAUIContentBase page = Current;
				yield return page.Close();
				_pages.Remove(page);
			}
		}

		internal IEnumerator Back(bool isAll)
		{
			do
			{
				if (_pages.Count == 0)
				{
					yield break;
				}
				SAUIContentBase page = Current;
				yield return page.Close();
				_pages.Remove(page);
			} while (isAll && _overlays.Contains(Current));
			if (Current != this)
			{
				yield return Current.Resume();
			}
		}
	}
}
