/*
 * Tests how the SDK gets configured: through the builder, as an anonymous user, with a null API
 * key, and as seen by the diagnostics health check. Each test reads RCPurchases.SharedPurchases,
 * which every ConfigureWithConfiguration call replaces, so the tests run one after another.
 * RegistrarTests.cs turns off parallel test runs for the whole assembly. The completion callbacks
 * are assumed to run before the call returns.
 */
using System;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class ConfigureTests {
		[Fact]
		public void ConfiguresWithTheBuilder ()
		{
			var configuration = new RCConfigurationBuilder ("appl_key")
				.WithAppUserID ("configured-user")
				.WithEntitlementVerificationMode (RCEntitlementVerificationMode.Informational)
				.WithDangerousSettings (new RCDangerousSettings (true))
				.WithPlatformInfo (new RCPlatformInfo ("maui", "1.0"))
				.WithNetworkTimeout (5)
				.Build;
			var purchases = RCPurchases.ConfigureWithConfiguration (configuration);

			Assert.True (RCPurchases.IsConfigured);
			Assert.Same (purchases, RCPurchases.SharedPurchases);
			Assert.Equal ("configured-user", purchases.AppUserID);
			Assert.False (purchases.IsAnonymous);
			// With Informational verification the entitlements report Verified. The default setup
			// that Device.Configure uses reports NotRequested instead.
			Assert.Equal (RCVerificationResult.Verified, purchases.CustomerInfo ().Entitlements.Verification);
		}

		[Fact]
		public void WithoutAnAppUserIdTheUserIsAnonymous ()
		{
			var first = Device.Configure (anonymous: true);
			var id = first.AppUserID;
			Assert.True (first.IsAnonymous);
			// Each anonymous configuration makes a new id, so two anonymous setups in a row never
			// share one.
			Assert.NotEqual (id, Device.Configure (anonymous: true).AppUserID);
			Assert.Equal (RCVerificationResult.NotRequested, RCPurchases.SharedPurchases.CustomerInfo ().Entitlements.Verification);
		}

		[Fact]
		public void ANullApiKeyIsRefusedByTheBinding ()
		{
			// Only the static factory is checked for its parameter name, "apiKey". For the
			// constructor, the exception type is enough.
			Assert.Equal ("apiKey", Assert.Throws<ArgumentNullException> (() => RCConfiguration.BuilderWithAPIKey (null)).ParamName);
			Assert.Throws<ArgumentNullException> (() => new RCConfigurationBuilder (null));
		}

		[Fact]
		public void DiagnosticsCheckTheConfiguration ()
		{
			Device.Configure ();
			var called = false;
			Foundation.NSError error = null;
			// The assertions right after this line rely on the completion having already run,
			// since nothing waits for it.
			RCPurchasesDiagnostics.Default_.TestSDKHealthWithCompletion (e => { called = true; error = e; });
			Assert.True (called);
			Assert.Null (error);

			// An empty key gets past the builder, which refuses only null. The health check then
			// reports ConfigurationError against this new current configuration.
			RCPurchases.ConfigureWithConfiguration (RCConfiguration.BuilderWithAPIKey ("").Build);
			RCPurchasesDiagnostics.Default_.TestSDKHealthWithCompletion (e => error = e);
			Assert.Equal ("ConfigurationError", error.ReadableCode ());
		}
	}
}
