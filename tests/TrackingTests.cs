/*
 * Tests that the SDK's log output follows the configured level and carries the fields of recorded
 * attributes, ad events and paywall impressions. Each test configures through Device.Configure,
 * installs a handler that captures entries, triggers SDK calls and then searches the captured
 * messages. RCPurchases.LogLevel and the handlers are static members, so each test sets the level
 * itself instead of relying on a setting left by another test.
 */
using System.Collections.Generic;
using System.Linq;
using Foundation;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	/// <summary>Logging, and what the SDK records and logs: attributes, ad events, paywall impressions.</summary>
	public class TrackingTests {
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so the captured entries start
		/// empty in every test.
		/// </summary>
		readonly List<(RCLogLevel Level, string Message)> log = new ();

		RCPurchases ConfigureLogging (RCLogLevel level)
		{
			var purchases = Device.Configure ();
			RCPurchases.LogLevel = level;
			// The message arrives as a native string; converting it here lets the assertions use
			// ordinary string searches.
			RCPurchases.SetLogHandler ((l, m) => log.Add ((l, m.ToString ())));
			return purchases;
		}

		[Fact]
		public void TheLogLevelFiltersWhatTheHandlerReceives ()
		{
			var purchases = ConfigureLogging (RCLogLevel.Debug);
			Assert.Equal (RCLogLevel.Debug, RCPurchases.LogLevel);
			purchases.Attribution.SetEmail ("debug@example.com");
			Assert.Contains (log, e => e.Level == RCLogLevel.Debug && e.Message.Contains ("debug@example.com"));

			// The list is cleared after each level change so that entries logged under the
			// previous level can neither satisfy nor break the next assertions.
			RCPurchases.LogLevel = RCLogLevel.Error;
			log.Clear ();
			purchases.Attribution.SetEmail ("quiet@example.com");
			// The purchase makes the SDK log at error level; the test expects at least one entry,
			// and only Error entries.
			purchases.PurchaseProduct (purchases.Product ("coins"), (t, i, e, c) => { });
			Assert.NotEmpty (log);
			Assert.All (log, e => Assert.Equal (RCLogLevel.Error, e.Level));

			RCPurchases.LogLevel = RCLogLevel.Verbose;
			log.Clear ();
			purchases.Attribution.SetEmail ("loud@example.com");
			Assert.Contains (log, e => e.Message.Contains ("loud@example.com"));
		}

		[Fact]
		public void TheVerboseHandlerAlsoGetsFileFunctionAndLine ()
		{
			var purchases = Device.Configure ();
			RCPurchases.LogLevel = RCLogLevel.Debug;
			var entries = new List<(string Message, string File, string Function, nuint Line)> ();
			RCPurchases.SetVerboseLogHandler ((l, m, f, fn, line) => entries.Add ((m.ToString (), f.ToString (), fn.ToString (), line)));
			purchases.GetCustomerInfo ((i, e) => { });
			Assert.NotEmpty (entries);
			// Each entry is expected to name a .cs source file, a non-empty function and a
			// positive line number.
			Assert.All (entries, e => { Assert.EndsWith (".cs", e.File); Assert.NotEmpty (e.Function); Assert.True (e.Line > 0); });
		}

		[Fact]
		public void AttributesAndAdEventsAreRecordedWithTheirFields ()
		{
			var purchases = ConfigureLogging (RCLogLevel.Debug);
			purchases.Attribution.SetAttributes (new NSDictionary<NSString, NSString> (new [] { new NSString ("plan") }, new [] { new NSString ("gold") }));
			Assert.Contains (log, e => e.Message.Contains ("plan") && e.Message.Contains ("gold"));

			var tracker = purchases.AdTracker;
			tracker.TrackAdRevenue (new RCAdRevenue ("net", RCMediatorName.AppLovin, RCAdFormat.Rewarded, "level_end", "unit-7", "imp-1", 1250000, "USD", RCAdRevenuePrecision.Exact));
			// The network name is null here, so the opened event must still be logged without it.
			tracker.TrackAdOpened (new RCAdOpened (null, RCMediatorName.AdMob, RCAdFormat.Banner, "unit-1", "imp-2"));
			tracker.TrackAdDisplayed (new RCAdDisplayed ("net", RCMediatorName.AdMob, RCAdFormat.Interstitial, "unit-2", "imp-3"));
			tracker.TrackAdLoaded (new RCAdLoaded ("net", RCMediatorName.AdMob, RCAdFormat.Other, "unit-3", "imp-4"));
			tracker.TrackAdFailedToLoad (new RCAdFailedToLoad (RCMediatorName.AdMob, RCAdFormat.Banner, "unit-4", new NSNumber (3L)));
			purchases.TrackCustomPaywallImpression (new RCCustomPaywallImpressionParams ("paywall-9", purchases.Offerings ().ObjectForKeyedSubscript ("shop")));

			var tracked = log.Select (e => e.Message).ToList ();
			// Fields are expected as key=value text, with enum-like values such as precision and
			// format written by their RawValue.
			Assert.Contains (tracked, m => m.Contains ("revenueMicros=1250000") && m.Contains ("precision=" + RCAdRevenuePrecision.Exact.RawValue) && m.Contains ("unit-7"));
			Assert.Contains (tracked, m => m.Contains ("imp-2") && m.Contains ("adFormat=" + RCAdFormat.Banner.RawValue));
			Assert.Contains (tracked, m => m.Contains ("imp-3"));
			Assert.Contains (tracked, m => m.Contains ("imp-4"));
			Assert.Contains (tracked, m => m.Contains ("unit-4") && m.Contains ("mediatorErrorCode=3"));
			Assert.Contains (tracked, m => m.Contains ("paywall-9") && m.Contains ("offeringId=shop"));
		}
	}
}
