/*
 * Sets up each test. Configure writes the JSON catalogue to a fixed temp path, points
 * PURCHASES_CATALOGUE at it, turns store approval off and configures a user. The extension methods
 * turn callback APIs into return values. They rely on each callback running before the call
 * returns; otherwise they return null or default.
 */
using System;
using System.IO;
using Foundation;
using Maui.FenmeVel.iOS.Additions;

namespace Maui.FenmeVel.iOS.Tests {
	/// <summary>Configures the SDK on the device stand-in with a catalogue the tests write.</summary>
	static class Device {
		/// <summary>
		/// The tests depend on these values. plus_month costs 3.00 with 12 monthly installments, a
		/// commitment total of 36. plus_year at 36.50 works out to about 3.04 a month. Both grant
		/// "plus" and share the group "plus". Buying coins grants 50 COIN.
		/// </summary>
		const string Catalogue = @"{
  ""storefront"": { ""countryCode"": ""FRA"", ""identifier"": ""143442"" },
  ""currentOffering"": ""main"",
  ""products"": [
    { ""identifier"": ""plus_month"", ""title"": ""Plus"", ""description"": ""Plus, monthly"", ""price"": 3.00, ""currency"": ""EUR"",
      ""type"": ""autoRenewableSubscription"", ""period"": ""P1M"", ""group"": ""plus"", ""installments"": { ""count"": 12, ""billingPlan"": ""monthly"" },
      ""introductoryDiscount"": { ""identifier"": ""free_week"", ""price"": 0, ""paymentMode"": ""freeTrial"", ""period"": ""P1W"", ""numberOfPeriods"": 1 },
      ""promotionalDiscounts"": [ { ""identifier"": ""half"", ""price"": 1.50, ""paymentMode"": ""payAsYouGo"", ""period"": ""P1M"", ""numberOfPeriods"": 2 } ],
      ""winBackDiscounts"": [ { ""identifier"": ""again"", ""price"": 1.00, ""paymentMode"": ""payUpFront"", ""period"": ""P1M"", ""numberOfPeriods"": 1 } ] },
    { ""identifier"": ""plus_year"", ""title"": ""Plus Year"", ""description"": ""Plus, yearly"", ""price"": 36.50, ""currency"": ""EUR"",
      ""type"": ""autoRenewableSubscription"", ""period"": ""P1Y"", ""group"": ""plus"" },
    { ""identifier"": ""coins"", ""title"": ""Coins"", ""description"": ""A bag of coins"", ""price"": 2.00, ""currency"": ""EUR"",
      ""type"": ""consumable"", ""grants"": { ""COIN"": 50 } }
  ],
  ""offerings"": [
    { ""identifier"": ""main"", ""description"": ""Main plans"", ""packages"": [
      { ""identifier"": ""month"", ""type"": ""monthly"", ""product"": ""plus_month"" },
      { ""identifier"": ""year"", ""type"": ""annual"", ""product"": ""plus_year"" } ] },
    { ""identifier"": ""shop"", ""description"": ""Coin shop"", ""packages"": [ { ""identifier"": ""bag"", ""type"": ""custom"", ""product"": ""coins"" } ] }
  ],
  ""entitlements"": [ { ""identifier"": ""plus"", ""products"": [ ""plus_month"", ""plus_year"" ] } ],
  ""virtualCurrencies"": [ { ""code"": ""COIN"", ""name"": ""Coins"", ""description"": ""Spent in the shop"" } ]
}";

		/// <summary>
		/// This counter keeps generated ids in order of creation; the Guid alone makes them unique.
		/// </summary>
		static int users;

		/// <summary>Configures a new user (anonymous unless an id is given) with the catalogue.</summary>
		public static RCPurchases Configure (string appUserID = null, bool anonymous = false)
		{
			// The file is rewritten at the same path on every call, so every test reads this
			// catalogue.
			var path = Path.Combine (Path.GetTempPath (), "device-stand-in-catalogue.json");
			File.WriteAllText (path, Catalogue);
			Environment.SetEnvironmentVariable ("PURCHASES_CATALOGUE", path);
			// Approval is reset so each test starts with purchases refused, whatever an earlier
			// test left behind.
			Sdk.Store.ApprovesPurchases = false;
			var builder = RCConfiguration.BuilderWithAPIKey ("appl_test");
			// When anonymous is set, appUserID is ignored. Otherwise a null id gets a generated
			// one such as "user-3-" plus a Guid.
			if (!anonymous)
				builder = builder.WithAppUserID (appUserID ?? "user-" + ++users + "-" + Guid.NewGuid ().ToString ("N"));
			return RCPurchases.ConfigureWithConfiguration (builder.Build);
		}

		public static RCOfferings Offerings (this RCPurchases purchases)
		{
			RCOfferings offerings = null;
			purchases.GetOfferings ((o, e) => offerings = o);
			return offerings;
		}

		public static RCStoreProduct Product (this RCPurchases purchases, string id)
		{
			RCStoreProduct product = null;
			// Only an answer with exactly one product counts. Otherwise the result is null.
			purchases.GetProducts (new [] { id }, p => product = p.Count == 1 ? p [0] : null);
			return product;
		}

		public static RCCustomerInfo CustomerInfo (this RCPurchases purchases)
		{
			RCCustomerInfo info = null;
			purchases.GetCustomerInfo ((i, e) => info = i);
			return info;
		}

		/// <summary>A purchase approved by the store: the switch lies among the tests alone.</summary>
		public static (RCStoreTransaction, RCCustomerInfo, NSError) BuyApproved (this RCPurchases purchases, string productId)
		{
			// Approval lasts for this one purchase only. The finally block turns it off even if
			// the purchase throws.
			Sdk.Store.ApprovesPurchases = true;
			try {
				(RCStoreTransaction, RCCustomerInfo, NSError) result = default;
				purchases.PurchaseProduct (purchases.Product (productId), (t, i, e, cancelled) => result = (t, i, e));
				return result;
			} finally {
				Sdk.Store.ApprovesPurchases = false;
			}
		}

		/// <summary>
		/// Returns null when the error, its user info or the readable-code entry is missing.
		/// </summary>
		public static string ReadableCode (this NSError error) => error?.UserInfo? [ErrorDetails.ReadableErrorCodeKey]?.ToString ();
	}
}
