// An app's part: configure the SDK, listen to it, show what is for sale, try a purchase, restore,
// log in, and read the rest. Arguments: an API key, a catalogue file, an optional app user id.
using System;
using System.Linq;
using Foundation;
using Maui.FenmeVel.iOS;
using Maui.FenmeVel.iOS.Additions;

/// <summary>
/// A console walk through the purchases SDK, in order: configure, log, list what is for sale, check
/// intro-offer eligibility, buy, restore, log in, read the customer's data, and finally hand the
/// App Store a promoted product.
/// </summary>
class Program {
	static int Main (string [] args)
	{
		// The catalogue path goes into the process environment only when a second argument exists,
		// and it is set before the SDK is configured below.
		if (args.Length > 1)
			Environment.SetEnvironmentVariable ("PURCHASES_CATALOGUE", args [1]);
		RCConfiguration configuration;
		try {
			// With no arguments, null is passed as the key. The ArgumentNullException this raises
			// is caught next, and Main returns exit code 1 before logging or the SDK instance are
			// set up.
			configuration = RCConfiguration.BuilderWithAPIKey (args.Length > 0 ? args [0] : null).Build;
		} catch (ArgumentNullException e) {
			Console.WriteLine ($"No API key given: the binding refused it ({e.Message})");
			return 1;
		}
		RCPurchases.LogLevel = RCLogLevel.Info;
		RCPurchases.SetLogHandler ((level, message) => Console.WriteLine ($"  [sdk {level}] {message}"));
		var purchases = RCPurchases.ConfigureWithConfiguration (configuration);
		var listener = new Listener ();
		// The binding declares the delegate property weak, so the native side keeps no strong
		// reference to listener.
		purchases.Delegate = listener;
		Console.WriteLine ($"Configured as {purchases.AppUserID} (anonymous: {purchases.IsAnonymous})");

		RCOfferings offerings = null;
		purchases.GetOfferings ((o, e) => offerings = o);
		// offerings is set only by the completion above. If that completion has not run yet, or it
		// gave no offerings or no current offering, packages falls back to an empty array. Then
		// nothing is listed, the eligibility check gets an empty list, and the purchase and
		// promotion steps are skipped.
		var packages = offerings?.Current?.AvailablePackages ?? new RCPackage [0];
		Console.WriteLine ($"Current offering: {offerings?.Current?.Identifier ?? "none"}");
		foreach (var package in packages) {
			var product = package.StoreProduct;
			// Products with a subscription period print "every", then the period's value and unit;
			// for example, a value of 3 gives "every 3" followed by the unit. Products without a
			// period print "once".
			var period = product.SubscriptionPeriod is { } p ? $"every {p.Value} {p.Unit}" : "once";
			Console.WriteLine ($"  {package.Identifier}: {product.LocalizedTitle} {product.LocalizedPriceString} {period} ({product.LocalizedPricePerMonth ?? "-"} a month)");
		}
		// Eligibility is asked for the product identifier of every listed package, and each key of
		// the reply is printed in the order the dictionary yields.
		purchases.CheckTrialOrIntroDiscountEligibility (packages.Select (p => p.StoreProduct.ProductIdentifier).ToArray (), eligibility => {
			foreach (var key in eligibility.Keys)
				Console.WriteLine ($"  intro offer for {key}: {eligibility [key].Status}");
		});

		// Only the first package is bought. A failure prints the error code, the readable code
		// taken from the error's user info, and whether the user cancelled.
		if (packages.Length > 0)
			purchases.PurchasePackage (packages [0], (transaction, info, error, cancelled) =>
				Console.WriteLine (error is null
					? $"Bought {transaction.ProductIdentifier}"
					: $"Purchase of {packages [0].Identifier} failed: code {error.Code}, {error.UserInfo [ErrorDetails.ReadableErrorCodeKey]} (cancelled: {cancelled})"));
		purchases.RestorePurchases ((info, error) => Console.WriteLine ($"Restored: {info.AllPurchasedProductIdentifiers.Count} purchases"));

		if (args.Length > 2)
			purchases.LogIn (args [2], (info, created, error) => Console.WriteLine (error is null ? $"Logged in as {args [2]} (new: {created})" : $"Log in failed: {error.LocalizedDescription}"));
		else
			Console.WriteLine ("No app user id given: staying anonymous");

		purchases.GetCustomerInfo ((info, error) => {
			Console.WriteLine ($"Customer {info.OriginalAppUserId}, first seen {(DateTime) info.FirstSeen:u}");
			Console.WriteLine ($"  entitlements: {string.Join (", ", info.Entitlements.All.Keys.Select (k => k.ToString ()))}; active: {(info.Entitlements.Active.Count == 0 ? "none" : string.Join (", ", info.Entitlements.Active.Keys.Select (k => k.ToString ())))}");
		});
		purchases.GetStorefront (storefront => Console.WriteLine ($"Storefront: {storefront?.CountryCode ?? "none"}"));
		purchases.GetVirtualCurrencies ((currencies, error) => {
			foreach (var currency in currencies.All.Values)
				Console.WriteLine ($"Virtual currency {currency.Code} ({currency.Name}): {currency.Balance}");
		});
		RCPurchasesDiagnostics.Default_.TestSDKHealthWithCompletion (error => Console.WriteLine ($"Health check: {(error is null ? "healthy" : error.LocalizedDescription)}"));

		// Debug logging is switched on only around the ad revenue report and set back to Info
		// right after it, so only that call logs in detail.
		RCPurchases.LogLevel = RCLogLevel.Debug;
		purchases.AdTracker.TrackAdRevenue (new RCAdRevenue ("network", RCMediatorName.AdMob, RCAdFormat.Rewarded, "unit-1", "impression-1", 12500, "USD", RCAdRevenuePrecision.Estimated));
		RCPurchases.LogLevel = RCLogLevel.Info;

		// The last package's product identifier is used; with no packages it is null, and the
		// promotion step is skipped.
		var promoted = packages.LastOrDefault ()?.StoreProduct.ProductIdentifier;
		if (promoted is not null) {
			Console.WriteLine ($"The App Store promotes {promoted}:");
			Sdk.AppStore.PromotedPurchase (promoted);
		}
		return 0;
	}

	/// <summary>The app's delegate: prints customer info updates and starts a promoted purchase.</summary>
	class Listener : RCPurchasesDelegate {
		public override void ReceivedUpdatedCustomerInfo (RCPurchases purchases, RCCustomerInfo customerInfo) =>
			Console.WriteLine ($"Delegate: customer info of {customerInfo.OriginalAppUserId}, {customerInfo.Entitlements.Active.Count} active entitlements");

		/// <summary>
		/// When a promoted product is ready, the given startPurchase is called at once, so the
		/// purchase begins without asking the user. Its completion prints the bought product or the
		/// readable error code.
		/// </summary>
		public override void ReadyForPromotedProduct (RCPurchases purchases, RCStoreProduct product, StartPurchaseHandler startPurchase)
		{
			Console.WriteLine ($"Delegate: promoted {product.ProductIdentifier} at {product.LocalizedPriceString}, starting the purchase");
			startPurchase ((transaction, info, error, cancelled) => Console.WriteLine (error is null
				? $"Delegate: bought {transaction.ProductIdentifier}"
				: $"Delegate: promoted purchase failed: {error.UserInfo [ErrorDetails.ReadableErrorCodeKey]}"));
		}
	}
}
