using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Base of the game's behaviours.
	/// </summary>
	public class SACustomBehaviour : MonoBehaviour
	{
		private Transform _cacheTransform;

		public Transform CacheTransform
		{
			get { return _cacheTransform ?? (_cacheTransform = transform); }
		}

		/// <summary>
		/// Makes a live copy of prefab under parent.
		/// </summary>
		public static GameObject CreateWork(GameObject prefab, Transform parent)
		{
			GameObject work = Instantiate(prefab);
			work.transform.parent = parent;
			return work;
		}
	}
}
