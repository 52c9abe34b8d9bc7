// Stand-in for the App Store on the device: the host's events that reach the app's purchases SDK.
using System;

namespace Sdk {
	public static class AppStore {
		/// <summary>The user starts buying a product promoted in the App Store: the configured SDK hands it to the app's
		/// delegate, whose StartPurchaseHandler makes the purchase (unpaid, as every purchase here).</summary>
		public static void PromotedPurchase (string productIdentifier)
		{
			if (Service.Shared == 0)
				throw new InvalidOperationException ("No purchases SDK is configured to take the promoted purchase.");
			var product = Store.Catalogue.Product (productIdentifier) ?? throw new ArgumentException ("The store has no product " + productIdentifier, nameof (productIdentifier));
			Service.PromotedPurchase (product);
		}
	}
}
