using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Requests (coroutines) run one after another on their owner; busy from the first request
	/// until the last has ended. Each request waits while the queue "after" is busy.
	/// </summary>
	internal class SARequestQueue
	{
		private readonly Queue<IEnumerator> _requests = new Queue<IEnumerator>();

		public bool IsBusy { get; private set; }

		public void Request(MonoBehaviour owner, IEnumerator request, SARequestQueue after = null)
		{
			_requests.Enqueue(request);
			if (!IsBusy)
			{
				IsBusy = true;
				owner.StartCoroutine(Run(after));
			}
		}

		private IEnumerator Run(SARequestQueue after)
		{
			while (_requests.Count > 0)
			{
				while (after != null && after.IsBusy)
				{
					yield return null;
				}
				yield return _requests.Dequeue();
			}
			IsBusy = false;
		}
	}
}
