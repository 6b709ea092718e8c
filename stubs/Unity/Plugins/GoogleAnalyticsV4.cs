// Stands in for the Google Analytics v4 SDK (tracker component and hit builders): each hit is written to the log with its fields.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public enum DebugMode { ERROR, VERBOSE }

	public string androidTrackingCode;
	public string IOSTrackingCode;
	public string otherTrackingCode;
	public string productName;
	public string bundleIdentifier;
	public string bundleVersion;
	public DebugMode logLevel;

	string _userID;

	/// <summary>
	/// Here Awake only writes the settings to the log, whereas the plugin's component sets up its
	/// tracker from these fields when it wakes.
	/// </summary>
	protected void Awake()
	{
		Hit("init", "productName=" + productName + " bundleIdentifier=" + bundleIdentifier + " bundleVersion=" + bundleVersion + " logLevel=" + logLevel);
	}

	public void SetUserIDOverride(string userID)
	{
		_userID = userID;
	}

	public void StartSession()
	{
		Hit("session", "start");
	}

	public void LogScreen(AppViewHitBuilder builder)
	{
		Hit("screen", builder.ToString());
	}

	public void LogEvent(EventHitBuilder builder)
	{
		Hit("event", builder.ToString());
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		LogEvent(new EventHitBuilder().SetEventCategory(eventCategory).SetEventAction(eventAction).SetEventLabel(eventLabel).SetEventValue(value));
	}

	public void LogItem(ItemHitBuilder builder)
	{
		Hit("item", builder.ToString());
	}

	public void LogTransaction(TransactionHitBuilder builder)
	{
		Hit("transaction", builder.ToString());
	}

	// This machine is neither Android nor iOS, so the "other" tracking code applies.
	void Hit(string kind, string fields)
	{
		Debug.Log("GAv4 " + kind + " tid=" + otherTrackingCode + " uid=" + _userID + " " + fields);
	}
}

public abstract class HitBuilder<T> where T : HitBuilder<T>
{
	readonly List<string> _fields = new List<string>();

	/// <summary>
	/// Each call appends another name=value pair, so a field that is set twice is listed twice,
	/// whereas the plugin's builders keep one value per field and the last set wins.
	/// </summary>
	protected T Set(string name, object value)
	{
		_fields.Add(name + "=" + System.Convert.ToString(value, CultureInfo.InvariantCulture));
		return (T)this;
	}

	public T SetCustomDimension(int index, string value)
	{
		return Set("cd" + index, value);
	}

	public override string ToString()
	{
		return string.Join(" ", _fields);
	}
}

public class AppViewHitBuilder : HitBuilder<AppViewHitBuilder>
{
	public AppViewHitBuilder SetScreenName(string screenName) { return Set("screenName", screenName); }
}

public class EventHitBuilder : HitBuilder<EventHitBuilder>
{
	public EventHitBuilder SetEventCategory(string eventCategory) { return Set("category", eventCategory); }
	public EventHitBuilder SetEventAction(string eventAction) { return Set("action", eventAction); }
	public EventHitBuilder SetEventLabel(string eventLabel) { return Set("label", eventLabel); }
	public EventHitBuilder SetEventValue(long eventValue) { return Set("value", eventValue); }
}

public class ItemHitBuilder : HitBuilder<ItemHitBuilder>
{
	public ItemHitBuilder SetTransactionID(string transactionID) { return Set("transactionID", transactionID); }
	public ItemHitBuilder SetName(string name) { return Set("name", name); }
	public ItemHitBuilder SetSKU(string sku) { return Set("sku", sku); }
	public ItemHitBuilder SetPrice(double price) { return Set("price", price); }
	public ItemHitBuilder SetQuantity(long quantity) { return Set("quantity", quantity); }
}

public class TransactionHitBuilder : HitBuilder<TransactionHitBuilder>
{
	public TransactionHitBuilder SetTransactionID(string transactionID) { return Set("transactionID", transactionID); }
	public TransactionHitBuilder SetAffiliation(string affiliation) { return Set("affiliation", affiliation); }
	public TransactionHitBuilder SetRevenue(double revenue) { return Set("revenue", revenue); }
}
