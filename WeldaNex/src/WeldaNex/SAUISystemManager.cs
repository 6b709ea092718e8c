using System.Collections;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Holds the current screen; a screen change closes its pages and the screen, then opens
	/// the new one. Changes run one after another.
	/// </summary>
	public class SAUISystemManager : SAManagerBase<SAUISystemManager>
	{
		private readonly SARequestQueue _requests = new SARequestQueue();

		public string CurrentSceneName { get; private set; }

		public SAUIScreenBase CurrentScreen { get; private set; }

		public bool IsStateIdle
		{
			get { return !_requests.IsBusy; }
		}

		public static void setScreenChange(string resID, SAUIContentBase.SenderBase sender = null)
		{
			Instance._requests.Request(Instance, ChangeScreen(resID, sender));
		}

		/// <summary>Changes to the screen with pageTarget as the page it opens.</summary>
		public static void setScreenChange(string resID, string pageTarget)
		{
			Instance._requests.Request(Instance, ChangeScreen(resID, null, pageTarget));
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
				yield return mng.CurrentScreen.CloseAll();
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
