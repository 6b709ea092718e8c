/*
 * Thin wrappers over Unity's Debug; Log ignores its level argument.
 */
using UnityEngine;

namespace WeldaNex
{
	public class SADebug
	{
		public static void Log(string message, int level = 0)
		{
			Debug.Log(message);
		}

		public static void LogError(string message)
		{
			Debug.LogError(message);
		}
	}
}
