using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// A fader over the UI: filling or clearing; idle once the fade has finished.
	/// </summary>
	public class SAUIFaderObjectBase : MonoBehaviour
	{
		protected bool _faderIsIdle = true;

		public virtual void setFaderModeFill(bool flag)
		{
			_faderIsIdle = false;
		}
	}
}
