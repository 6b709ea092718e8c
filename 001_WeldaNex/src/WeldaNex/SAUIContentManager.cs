using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// The page stack. Opening and closing are queued and run one after another; IsStateIdle
	/// tells that none is waiting or running. A page opened over another hides the one below
	/// (unless it is an overlay, which keeps it shown); when it closes, the one below resumes.
	/// </summary>
	public class SAUIContentManager : SAUIContentBase
	{
		private readonly List<SAUIContentBase> _pages = new List<SAUIContentBase>();
		private readonly Queue<IEnumerator> _requests = new Queue<IEnumerator>();
		private readonly HashSet<SAUIContentBase> _overlays = new HashSet<SAUIContentBase>();
		private bool _isBusy;

		public SAStackManager Stack { get; } = new SAStackManager();

		public bool IsStateIdle
		{
			get { return !_isBusy && _requests.Count == 0; }
		}

		/// <summary>The top page, or this manager when no page is open.</summary>
		private SAUIContentBase Current
		{
			get { return _pages.Count > 0 ? _pages[_pages.Count - 1] : this; }
		}

		public virtual bool IsCurrent(SAUIContentBase content)
		{
			return Current == content;
		}

		public bool PageOpen(string resID, SenderBase sender = null, bool isOverlay = false)
		{
			GameObject prefab = Resources.Load<GameObject>(resID);
			if (prefab == null)
			{
				Debug.Log(resID + " is not in this code");
				return false;
			}
			Request(Open(resID, prefab, sender, isOverlay));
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
			Request(Back(false));
		}

		/// <summary>Closes the top page and every overlay below it, down to the page they were opened over.</summary>
		public void BackPageAll()
		{
			Request(Back(true));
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

		private void Request(IEnumerator request)
		{
			_requests.Enqueue(request);
			if (!_isBusy)
			{
				StartCoroutine(RunRequests());
			}
		}

		private IEnumerator RunRequests()
		{
			_isBusy = true;
			while (_requests.Count > 0)
			{
				yield return _requests.Dequeue();
			}
			_isBusy = false;
		}

		private IEnumerator Open(string resID, GameObject prefab, SenderBase sender, bool isOverlay)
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
			yield return page.Open();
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
