using System.Collections.Generic;

/// <summary>
/// KPI tracker registered with SAKpiManagerBase.AddTraker.
/// </summary>
public interface ICustomKpiTraker
{
	void OnChangeUiScreen(string screenName);

	/// <summary>res is the reply's header (SAWWWManagerBase&lt;AppWWWManager&gt;.Header).</summary>
	void OnCallWebAPI(string apiPath, Dictionary<string, string> apiParam, object res);
}
