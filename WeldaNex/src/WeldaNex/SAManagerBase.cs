using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// One manager of each kind: Instance is the live one, made on first use when none is there.
	/// </summary>
	public class SAManagerBase<T> : SACustomBehaviour where T : Component
	{
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return _instance;
			}
		}

		protected virtual void Awake()
		{
			_instance = this as T;
		}

		protected virtual void OnDestroy()
		{
			if (_instance == this)
			{
				_instance = null;
			}
		}
	}
}
