// Stands in for the app store's in-app billing SDK: no payment can be made here, so a purchase answers unpaid unless a test's own call sets Paid.
using System;

public class Billing
{
	public static bool Paid { get; set; }

	public static void Purchase(string productId, Action<bool> onResult)
	{
		UnityEngine.Debug.Log("Billing.purchase " + productId + (Paid ? " paid" : " unpaid"));
		onResult(Paid);
	}
}
