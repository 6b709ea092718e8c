// Stands in for the app store's in-app billing SDK: no payment can be made here, so every purchase answers unpaid.
using System;

public class Billing
{
	public static void Purchase(string productId, Action<bool> onResult)
	{
		UnityEngine.Debug.Log("Billing.purchase " + productId + " unpaid");
		onResult(false);
	}
}
