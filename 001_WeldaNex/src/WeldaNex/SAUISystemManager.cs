using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Holds the current screen; a screen change closes its pages and the screen, then opens
	/// the new one. Changes run one after another.
	/// </summary>
	public class SAUISystemManager : SAManagerBase<SAUISystemManager>
	{
		private readonly Queue<IEnumerator> _requests = new Queue<IEnumerator>();
		private bool _isBusy;

		public string CurrentSceneName { get; private set; }

		public SAUIScreenBase CurrentScreen { get; private set; }

		public bool IsStateIdle
		{
			get { return !_isBusy && _requests.Count == 0; }
		}

		public static void setScreenChange(string resID, SAUIContentBase.SenderBase sender = null)
		{
			Instance.Request(ChangeScreen(resID, sender));
		}

		/// <summary>Changes to the screen with pageTarget as the page it opens.</summary>
		public static void setScreenChange(string resID, string pageTarget)
		{
			Instance.Request(ChangeScreen(resID, null, pageTarget));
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

		private static IEnumerator ChangeScreen(string resID, SAUIContentBase.SenderBase sender, string pageTarget = null)
		{
			GameObject prefab = Resources.Load<GameObject>(resID);
			if (prefab == null || prefab.GetComponent<SAUIScreenBase>() == null)
			{
				Debug.Log(resID + " is not in this code");
				yield break;
			}
			SAUISystemManager mng = Instance;
			if (mng.CurrentScreen != null)
			{
				yield return mng.CurrentScreen.Back(true);
				yield return mng.CurrentScreen.Close();
			}
			mng.CurrentSceneName = resID;
			SAKpiManagerBase.OnChangeUiScreen(resID);
			GameObject go = Instantiate(prefab);
			go.name = resID;
			mng.CurrentScreen = go.GetComponent<SAUIScreenBase>();
			mng.CurrentScreen.SenderObject = sender;
			if (pageTarget != null)
			{
				mng.CurrentScreen.setPageTarget(pageTarget);
			}
			yield return mng.CurrentScreen.Open();
		}
	}
}
