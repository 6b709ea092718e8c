using System;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;
using WeldaNex;

/// <summary>
/// The start component: makes the managers, registers the KPI tracker and changes to the screen
/// named at launch. A page's ID opens that page on a bare screen, its Sender read from the
/// second launch argument (JSON).
/// </summary>
public class AppManager : SACustomBehaviour
{
	private const string RES_ID_BARE_SCREEN = "RES_ID_UISCREENBASE";

	/// <summary>Frames per second of the engine (battle and other screens differ).</summary>
	public static void SetFrameLate(int frameRate)
	{
		Application.targetFrameRate = frameRate;
	}

	/// <summary>The resource ID of a file path's art: "RES_ID_I" + path + the type's suffix (e.g. "_BATTLE").</summary>
	public static string GetFilePathToResourceID(AppDefine.RESOURCE_TYPE type, string filePath)
	{
		string name = type.ToString();
		return "RES_ID_I" + filePath + name.Substring(name.LastIndexOf('_'));
	}

	private void Start()
	{
		SetFrameLate(AccountManager.OtherFPS);
		SAUISystemManager systemManager = SAManagerBase<SAUISystemManager>.Instance;
		_ = SAManagerBase<AppGNaviStaticParam>.Instance;
		_ = SAManagerBase<AppWWWManager>.Instance;
		_ = SAManagerBase<SAAudioManager>.Instance;
		SAKpiManagerBase.AddTraker(new KpiTrackerGAv4());
		new GameObject("DispRoot").AddComponent<Tweener>(); // the scene's display root; its Tweener shows and hides the loading look

		string resID = Application.LaunchArguments[0];
		GameObject prefab = Resources.Load<GameObject>(resID);
		SAUIContentBase content = prefab != null ? prefab.GetComponent<SAUIContentBase>() : null;
		if (content == null || content is SAUIScreenBase)
		{
			SAUISystemManager.setScreenChange(resID);
			return;
		}
		// A page that reads another page's Sender is handed one named by "$type" in the JSON.
		Type senderType = content.GetType().GetNestedType("Sender", BindingFlags.Public | BindingFlags.NonPublic) ?? typeof(SAUIContentBase.SenderBase);
		var sender = Application.LaunchArguments.Length > 1
			? (SAUIContentBase.SenderBase)JsonConvert.DeserializeObject(Application.LaunchArguments[1], senderType, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }) : null;
		SAUISystemManager.setScreenChange(RES_ID_BARE_SCREEN);
		SAUtility.waitConditionsComplete(() => systemManager.IsStateIdle, () => systemManager.CurrentScreen.PageOpen(resID, sender));
	}
}
