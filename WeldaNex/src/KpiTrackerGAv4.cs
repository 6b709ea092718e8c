/*
 * Sends Google Analytics v4 hits for screen changes, custom events and selected web API calls. The
 * four tracking flags start false and only OnCallWebAPI sets them, from the trkKpi bitmask of a
 * response header, so screen and event hits are dropped until such a header has been seen. The
 * analytics component is created on demand by _InitializeGa the first time a tracking path runs.
 * Screen and event hits carry the signed-in user ID as custom dimension 1 when one is known. Web
 * API calls are mapped to an action and label by request path, and unlisted paths send nothing.
 */
using WeldaNex;
using System.Collections.Generic;

public class KpiTrackerGAv4 : ICustomKpiTraker
{
	/// <summary>
	/// Bit values tested against header.trkKpi; for example trkKpi 9 (1 | 8) turns on screen and
	/// event tracking and leaves page and web API tracking off.
	/// </summary>
	private const int TRACK_GA_UISCREEN = 1;

	private const int TRACK_GA_UIPAGE = 2;

	private const int TRACK_GA_WEBAPI = 4;

	private const int TRACK_GA_EVENT = 8;

	/// <summary>
	/// Stays null until one of the tracking methods needs it and calls _InitializeGa.
	/// </summary>
	private GoogleAnalyticsV4 googleAnalytics;

	/// <summary>
	/// This flag and the three below are rewritten on every header-bearing response, so a later
	/// response with a bit cleared switches that kind of tracking off again.
	/// </summary>
	private bool isTrackEvent;

	private bool isTrackUiScreen;

	private bool isTrackUiPage;

	private bool isTrackWebAPI;

	public void OnChangeUiScreen(string screenName)
	{
		// Screen hits are dropped unless the last header set bit 1.
		if (!this.isTrackUiScreen)
		{
			return;
		}
		if (this.googleAnalytics == null)
		{
			this._InitializeGa();
		}
		AppViewHitBuilder appViewHitBuilder = new AppViewHitBuilder().SetScreenName(screenName);
		// Dimension 1 is added only when a user ID exists, so hits sent before sign-in go without
		// it.
		if (!string.IsNullOrEmpty(AccountManager.UserID))
		{
			appViewHitBuilder.SetCustomDimension(1, AccountManager.UserID);
		}
		this.googleAnalytics.LogScreen(appViewHitBuilder);
	}

	public void OnChangeUiPage(string pageName)
	{
	}

	public void OnTragkingEvent(string eventCategory, string eventAction, string eventLabel, int eventVal = 1)
	{
		if (!this.isTrackEvent)
		{
			return;
		}
		if (this.googleAnalytics == null)
		{
			this._InitializeGa();
		}
		EventHitBuilder eventHitBuilder = new EventHitBuilder();
		eventHitBuilder.SetEventCategory(eventCategory);
		eventHitBuilder.SetEventAction(eventAction);
		eventHitBuilder.SetEventLabel(eventLabel);
		eventHitBuilder.SetEventValue(eventVal);
		if (!string.IsNullOrEmpty(AccountManager.UserID))
		{
			eventHitBuilder.SetCustomDimension(1, AccountManager.UserID);
		}
		this.googleAnalytics.LogEvent(eventHitBuilder);
	}

	public void OnCallWebAPI(string apiPath, Dictionary<string, string> apiParam, object res)
	{
		// Responses that are not a Header leave all four flags as they were and send nothing.
		SAWWWManagerBase<AppWWWManager>.Header header = res as SAWWWManagerBase<AppWWWManager>.Header;
		if (header == null)
		{
			return;
		}
		// Example: trkKpi 6 (2 | 4) makes page and web API tracking true and event and screen
		// tracking false.
		this.isTrackEvent = ((header.trkKpi & TRACK_GA_EVENT) != 0);
		this.isTrackUiPage = ((header.trkKpi & TRACK_GA_UIPAGE) != 0);
		this.isTrackUiScreen = ((header.trkKpi & TRACK_GA_UISCREEN) != 0);
		this.isTrackWebAPI = ((header.trkKpi & TRACK_GA_WEBAPI) != 0);
		// The flags above are updated even when web API tracking itself is off.
		if (!this.isTrackWebAPI)
		{
			return;
		}
		if (this.googleAnalytics == null)
		{
			this._InitializeGa();
		}
		try
		{
			string eventAction = string.Empty;
			string eventLabel = string.Empty;
			int eventVal = 1;
			// Only the six paths below produce an event; the default branch returns without
			// logging.
			switch (apiPath)
			{
			case "appli/quest/startStage.json":
				eventAction = "game_quest_start";
				// With stage_code "101" the label becomes "STAGE_101"; without the key it is
				// "STAGE_??".
				if (apiParam.ContainsKey("stage_code"))
				{
					eventLabel = "STAGE_" + apiParam["stage_code"];
				}
				else
				{
					eventLabel = "STAGE_??";
				}
				break;
			case "appli/quest/getReward.json":
				eventAction = "game_quest_end";
				break;
			case "appli/gacha/execute.json":
				// Without use_item_code the action stays empty, but an event is still sent.
				if (!apiParam.ContainsKey("use_item_code"))
				{
					break;
				}
				// These two item codes are logged under a separate action from every other gacha
				// execution.
				if (apiParam["use_item_code"] == "40500001" || apiParam["use_item_code"] == "40500002")
				{
					eventAction = "spend_payGacha";
				}
				else
				{
					eventAction = "game_gacha_execute";
				}
				eventLabel = "GC_";
				// With gacha_code "A1" the label becomes "GC_A1"; without it, "GC_??".
				if (apiParam.ContainsKey("gacha_code"))
				{
					eventLabel += apiParam["gacha_code"];
				}
				else
				{
					eventLabel += "??";
				}
				break;
			case "appli/unit/levelUp.json":
				eventAction = "game_charaEnhance_execute";
				break;
			case "appli/pvp/startGame.json":
				eventAction = "game_pvp_start";
				eventLabel = "AC_";
				// With a_cd "3" the label becomes "AC_3"; without it, "AC_??".
				if (apiParam.ContainsKey("a_cd"))
				{
					eventLabel += apiParam["a_cd"];
				}
				else
				{
					eventLabel += "??";
				}
				break;
			case "appli/pvp/endGame.json":
				eventAction = "game_pvp_end";
				break;
			default:
				return;
			}
			// Sent with category "CallWebAPI" and the action and label set above.
			this.googleAnalytics.LogEvent("CallWebAPI", eventAction, eventLabel, eventVal);
		}
		catch (System.Exception ex)
		{
			// Any exception here, including a null apiParam reaching ContainsKey, is logged and
			// swallowed, so the caller continues normally.
			SADebug.Log(base.GetType().Name + ":API呼び出しの行動トラッキングで例外が発生しました " + ex.Message);
		}
	}

	/// <summary>
	/// Logs an item hit and then a transaction hit that share one transaction ID, both with a price
	/// or revenue of 0 and a quantity of 1; the shop_item_id value is read from the dictionary
	/// filled by setAPITrankingParamIfExists_Req.
	/// </summary>
	private void send_eCommerceTransaction(string apiPath, Dictionary<string, string> apiParam, SAWWWManagerBase<AppWWWManager>.Header response)
	{
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		SAKpiManagerBase.setAPITrankingParamIfExists_Req(apiPath, dictionary, apiParam, "shop_item_id", null);
		// The ID is the user ID, an underscore and the local time formatted down to milliseconds.
		string transactionID = AccountManager.UserID + "_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss.fff");
		string affiliation = "shop";
		ItemHitBuilder itemHitBuilder = new ItemHitBuilder();
		itemHitBuilder.SetTransactionID(transactionID);
		itemHitBuilder.SetName("shop_item_id:" + dictionary["shop_item_id"]);
		itemHitBuilder.SetSKU(dictionary["shop_item_id"].ToString());
		itemHitBuilder.SetPrice(0.0);
		itemHitBuilder.SetQuantity(1L);
		this.googleAnalytics.LogItem(itemHitBuilder);
		TransactionHitBuilder transactionHitBuilder = new TransactionHitBuilder();
		transactionHitBuilder.SetTransactionID(transactionID);
		transactionHitBuilder.SetAffiliation(affiliation);
		transactionHitBuilder.SetRevenue(0.0);
		this.googleAnalytics.LogTransaction(transactionHitBuilder);
	}

	private void _InitializeGa()
	{
		try
		{
			// Each call creates a new GameObject named "GAv4"; callers invoke this only while
			// googleAnalytics is null.
			UnityEngine.GameObject gameObject = new UnityEngine.GameObject("GAv4");
			this.googleAnalytics = gameObject.AddComponent<SaGoogleAnalyticsV4>();
			// Unity runs the added component's Awake inside AddComponent, so its configuration is
			// in place before StartSession.
			this.googleAnalytics.StartSession();
		}
		catch (System.Exception ex)
		{
			// Initialization failures are logged with the stack trace and not rethrown.
			SADebug.LogError("GAv4の初期化に失敗 " + ex.Message + " " + ex.StackTrace);
		}
	}
}
