using System.Collections.Generic;

namespace WeldaNex
{
	/// <summary>
	/// One store of values handed between screens and pages, by name or by type. The static
	/// members and every instance (CacheStackManager.Stack, ContentRoot.Stack) share it.
	/// </summary>
	public class SAStackManager
	{
		private static readonly Dictionary<string, object> _store = new Dictionary<string, object>();

		public static void set<T>(string key, T value)
		{
			_store[key] = value;
		}

		public static T get<T>(string key)
		{
			object value;
			return _store.TryGetValue(key, out value) ? (T)value : default(T);
		}

		public void set(string key, object value)
		{
			_store[key] = value;
		}

		public void set<T>(T value)
		{
			_store[typeof(T).FullName] = value;
		}

		public object get(string key)
		{
			return get<object>(key);
		}

		public T get<T>()
		{
			return get<T>(typeof(T).FullName);
		}
	}
}
