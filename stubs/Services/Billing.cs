// Stand-in for the store's billing (in-app purchases), no store: a purchase comes back unpaid, unless the host (a test's own
// call) has put the product in paid.
using System;
using System.Collections.Generic;

public static class Billing
{
	/// <summary>Host only: the products whose purchase comes back paid.</summary>
	public static readonly HashSet<string> paid = new HashSet<string>();

	public static void Purchase(string productId, Action<bool> onResult) => onResult(paid.Contains(productId));
}
