/*
 * Checks the error details the SDK attaches to a failed purchase and how its typed string
 * constants keep their raw values.
 */
using System.Linq;
using Maui.FenmeVel.iOS.Additions;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class ValuesTests {
		[Fact]
		public void ErrorDetailsReadTheSdksErrors ()
		{
			var purchases = Device.Configure ();
			// The callback is expected to run before PurchaseProduct returns, since the error is
			// read right after the call.
			Foundation.NSError error = null;
			purchases.PurchaseProduct (purchases.Product ("coins"), (t, i, e, c) => error = e);
			var info = error.UserInfo;
			Assert.Equal ("PurchaseNotAllowedError", ((Foundation.NSString) info [ErrorDetails.ReadableErrorCodeKey]).ToString ());
			Assert.EndsWith (".cs", info [ErrorDetails.FileKey].ToString ());
			Assert.False (string.IsNullOrEmpty (info [ErrorDetails.FunctionKey]?.ToString ()));
			// For this error, the finishable flag must be present while extra context must be
			// absent.
			Assert.True (info.ContainsKey (ErrorDetails.FinishableKey));
			Assert.False (info.ContainsKey (ErrorDetails.ExtraContextKey));
		}

		[Fact]
		public void TypedConstantsCarryTheirRawValues ()
		{
			Device.Configure ();
			Assert.NotEqual (RCBillingPlanType.RCMonthly.RawValue, RCBillingPlanType.RCUpFront.RawValue);
			// A constant rebuilt from another constant's raw value is expected to match it in raw
			// value and hash, while distinct constants differ in both.
			Assert.Equal (RCRevocationReason.RCOther.RawValue, new RCRevocationReason (RCRevocationReason.RCOther.RawValue).RawValue);
			Assert.Equal ("custom_reason", new RCRevocationReason ("custom_reason").RawValue);
			Assert.NotEqual (RCRevocationReason.RCDeveloperIssue.RawValue, RCRevocationReason.RCOther.RawValue);
			Assert.Equal (RCRevocationReason.RCOther.Hash, new RCRevocationReason (RCRevocationReason.RCOther.RawValue).Hash);
			Assert.NotEqual (RCRevocationReason.RCDeveloperIssue.Hash, RCRevocationReason.RCOther.Hash);
			// Distinct on the raw values is expected to leave four, so no two precision constants
			// share a value.
			Assert.Equal (4, new [] { RCAdRevenuePrecision.Estimated, RCAdRevenuePrecision.Exact, RCAdRevenuePrecision.PublisherDefined, RCAdRevenuePrecision.Unknown }.Select (p => p.RawValue).Distinct ().Count ());
		}
	}
}
