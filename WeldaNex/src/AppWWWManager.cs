using System;
using System.Collections.Generic;
using WeldaNex;

/// <summary>
/// The game's web API manager.
/// </summary>
public class AppWWWManager : SAWWWManagerBase<AppWWWManager>
{
	public enum API
	{
		UNIT_GETHEROLIST,
		BATTLE_GETSTAGEINFO,
		PVP_JOIN_WAIT,
		PVP_GET_LOCATION_POOL_STATUS,
		PVP_SET_LOCATION_POOL_STATUS,
		PVP_ENDGAME,
	}

	/// <summary>
	/// The path comes from the result class (API_x_y.result → appli/x/y.json).
	/// </summary>
	public IObservable<T> callWebAPIAsObservable<T>(API api, Dictionary<string, string> apiParam)
	{
		return callWebAPIAsObservable<T>(GetAPIPath<T>(), apiParam);
	}
}
