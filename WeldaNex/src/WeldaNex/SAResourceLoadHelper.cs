using System.Collections;
using System.Collections.Generic;

namespace WeldaNex
{
	/// <summary>
	/// Resources a page asks for before it uses them (Request, then Get).
	/// </summary>
	public class SAResourceLoadHelper
	{
		private readonly Dictionary<string, object> _loaded = new Dictionary<string, object>();

		/// <summary>Resources load at once here, so nothing is ever left waiting.</summary>
		public bool IsLoadEnd
		{
			get { return true; }
		}

		public void Request<T>(string resID)
		{
			_loaded[resID] = SAResourceManager.Load<T>(resID);
		}

		public void Request(string resID)
		{
			Request<UnityEngine.GameObject>(resID);
		}

		public T Get<T>(string resID)
		{
			return (T)_loaded[resID];
		}

		public IEnumerator LoadWait()
		{
			yield break;
		}
	}
}
