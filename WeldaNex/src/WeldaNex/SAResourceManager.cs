/*
 * Loads by resource ID according to the requested type. A SpritePair just carries the ID as its
 * sprite name, a Texture2D comes from Resources, and any other type is loaded as a GameObject.
 * LoadResourceAsObservable wraps the same synchronous load in a UniRx observable that emits one
 * value and then completes.
 */
using System;
using UniRx;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// Loads resources by ID: prefabs, textures and sprites (a sprite is named after its ID).
	/// </summary>
	public class SAResourceManager
	{
		public class SpritePair
		{
			public string SpriteName { get; private set; }

			public SpritePair(string spriteName)
			{
				SpriteName = spriteName;
			}

			public void SetSprite(UISprite sprite)
			{
				sprite.spriteName = SpriteName;
			}
		}

		public static T Load<T>(string resID)
		{
			if (typeof(T) == typeof(SpritePair))
			{
				return (T)(object)new SpritePair(resID);
			}
			if (typeof(T) == typeof(Texture2D))
			{
				return (T)(object)Resources.Load<Texture2D>(resID);
			}
			// Any other T must accept a GameObject, or the cast throws.
			return (T)(object)Resources.Load<GameObject>(resID);
		}

		public static IObservable<T> LoadResourceAsObservable<T>(string resID)
		{
			return Observable.FromCoroutine<T>(observer => Deliver(observer, Load<T>(resID)));
		}

		private static System.Collections.IEnumerator Deliver<T>(IObserver<T> observer, T value)
		{
			observer.OnNext(value);
			observer.OnCompleted();
			yield break;
		}
	}
}
