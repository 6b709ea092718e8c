using System;

namespace WeldaNex
{
	/// <summary>
	/// Do-nothing stand-ins for optional callbacks.
	/// </summary>
	public static class SAStubs
	{
		public static Action Nop
		{
			get { return () => { }; }
		}
	}
}
