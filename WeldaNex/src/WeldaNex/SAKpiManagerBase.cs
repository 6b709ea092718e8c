using System.Collections.Generic;

namespace WeldaNex
{
	/// <summary>
	/// Hands web API replies and screen changes to every registered KPI tracker.
	/// </summary>
	public class SAKpiManagerBase
	{
		private static List<ICustomKpiTraker> _trakers = new List<ICustomKpiTraker>();

		public static void AddTraker(ICustomKpiTraker traker)
		{
			_trakers.Add(traker);
		}

		public static void OnCallWebAPI(string apiPath, Dictionary<string, string> apiParam, object res)
		{
			_trakers.ForEach(t => t.OnCallWebAPI(apiPath, apiParam, res));
		}

		public static void OnChangeUiScreen(string screenName)
		{
			_trakers.ForEach(t => t.OnChangeUiScreen(screenName));
		}

		/// <summary>
		/// Copies apiParam[key] into dst under trackingKey (key when null) if the call has it.
		/// </summary>
		public static void setAPITrankingParamIfExists_Req(string apiPath, Dictionary<string, object> dst, Dictionary<string, string> apiParam, string key, string trackingKey)
		{
			if (apiParam.ContainsKey(key))
			{
				dst[trackingKey ?? key] = apiParam[key];
			}
		}
	}
}
