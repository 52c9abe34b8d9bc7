/*
 * Tests of customer info, user identity and intro-offer eligibility. Each test sets up a fresh
 * user with Device.Configure against the catalogue that Device writes. Results are taken from
 * callbacks that are expected to run before the calls return. BuyApproved is used wherever a test
 * needs a purchase the store has approved.
 */
using System;
using Foundation;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class CustomerInfoTests {
		[Fact]
		public void AnUnpaidUserHasEveryEntitlementAndNoneActive ()
		{
			// The Guid suffix gives a user id that no other test has used.
			var purchases = Device.Configure ("unpaid-" + Guid.NewGuid ());
			RCCustomerInfo fetched = null;
			purchases.GetCustomerInfo (RCCacheFetchPolicy.FetchCurrent, (i, e) => fetched = i);
			// The cached info and a freshly fetched one must agree, so both go through the same
			// checks.
			foreach (var info in new [] { purchases.CustomerInfo (), fetched }) {
				// All lists every catalogue entitlement even for a user who never paid, with each
				// one inactive. Active stays empty.
				var plus = info.Entitlements.All [new NSString ("plus")];
				Assert.False (plus.IsActive);
				Assert.Null (plus.ExpirationDate);
				Assert.Null (info.Entitlements.ObjectForKeyedSubscript ("plus").LatestPurchaseDate);
				Assert.Empty (info.Entitlements.Active.Keys);
				Assert.Empty (info.ActiveSubscriptions.ToArray ());
				Assert.Null (info.ExpirationDateForEntitlement ("plus"));
				Assert.Null (info.PurchaseDateForProductIdentifier ("plus_month"));
				Assert.Null (info.LatestExpirationDate);
				// Absence is checked in the raw data as well, not only through the typed property
				// being null.
				Assert.DoesNotContain (new NSString ("latest_expiration_date"), info.RawData.Keys);
				Assert.Null (info.ManagementURL);
				Assert.Equal (purchases.AppUserID, info.OriginalAppUserId);
				// FirstSeen must fall within the last minute, the time the user was set up.
				Assert.InRange ((DateTime) info.FirstSeen, DateTime.UtcNow.AddMinutes (-1), DateTime.UtcNow);
			}
		}

		[Fact]
		public void SubscriptionInfoDescribesTheUsersSubscription ()
		{
			var purchases = Device.Configure ();
			var (transaction, info, _) = purchases.BuyApproved ("plus_year");
			var subscription = info.SubscriptionsByProductIdentifier [new NSString ("plus_year")];
			Assert.True (subscription.IsActive);
			Assert.Equal ("plus_year", subscription.ProductIdentifier);
			// plus_year has the period P1Y, so it expires one year after purchase. One second of
			// tolerance covers the date conversion.
			Assert.Equal (((DateTime) transaction.PurchaseDate).AddYears (1), (DateTime) subscription.ExpiresDate, TimeSpan.FromSeconds (1));
			// 36.50 EUR comes straight from the catalogue entry for plus_year.
			Assert.Equal (36.5, subscription.Price.Amount);
			Assert.Equal ("EUR", subscription.Price.Currency);
			Assert.Equal (subscription.ExpiresDate.SecondsSinceReferenceDate, info.ExpirationDateForProductIdentifier ("plus_year").SecondsSinceReferenceDate);
			Assert.Equal (transaction.PurchaseDate.SecondsSinceReferenceDate, info.PurchaseDateForEntitlement ("plus").SecondsSinceReferenceDate);

			// A shorter product bought later leaves the entitlement on the one that lasts longest.
			var (_, both, _) = purchases.BuyApproved ("plus_month");
			// Both products grant "plus". A month bought today ends in about 30 days and the year
			// in about 365, so the entitlement stays on plus_year.
			Assert.Equal ("plus_year", both.Entitlements.Active [new NSString ("plus")].ProductIdentifier);
			// LatestExpirationDate is the furthest expiry across the subscriptions, which here is
			// the entitlement's date.
			Assert.Equal (both.LatestExpirationDate.SecondsSinceReferenceDate, both.ExpirationDateForEntitlement ("plus").SecondsSinceReferenceDate);
		}
	}

	public class IdentityTests {
		[Fact]
		public void LogInSwitchesUsersAndSaysWhetherTheUserIsNew ()
		{
			var purchases = Device.Configure (anonymous: true);
			var id = "login-" + Guid.NewGuid ();
			(RCCustomerInfo Info, bool Created, NSError Error) result = default;
			purchases.LogIn (id, (i, c, e) => result = (i, c, e));
			Assert.True (result.Created);
			Assert.Null (result.Error);
			Assert.Equal (id, purchases.AppUserID);
			Assert.Equal (id, result.Info.OriginalAppUserId);
			Assert.False (purchases.IsAnonymous);

			// Logging out switches back to a fresh anonymous user.
			purchases.LogOut ((i, e) => { });
			Assert.True (purchases.IsAnonymous);
			purchases.LogIn (id, (i, c, e) => result = (i, c, e));
			Assert.False (result.Created);
		}

		[Fact]
		public void AnEmptyIdOrAnAnonymousLogOutFails ()
		{
			var purchases = Device.Configure (anonymous: true);
			var anonymous = purchases.AppUserID;
			(bool Created, NSError Error) login = default;
			purchases.LogIn ("", (i, c, e) => login = (c, e));
			// An empty id is refused, and the readable code comes from the error's user-info
			// entry.
			Assert.Equal ("InvalidAppUserIdError", login.Error.ReadableCode ());
			NSError logout = null;
			purchases.LogOut ((i, e) => logout = e);
			// The enum is cast through long to nint to compare it with NSError.Code.
			Assert.Equal ((nint) (long) RCPurchasesErrorCode.LogOutAnonymousUserError, logout.Code);
			// A failed logout leaves the current anonymous id in place.
			Assert.Equal (anonymous, purchases.AppUserID);
		}
	}

	public class IntroEligibilityTests {
		[Fact]
		public void EligibilityFollowsTheCatalogueAndTheUsersPurchases ()
		{
			var purchases = Device.Configure ();
			NSDictionary<NSString, RCIntroEligibility> byId = null;
			purchases.CheckTrialOrIntroDiscountEligibility (new [] { "plus_month", "plus_year", "nothing" }, d => byId = d);
			// plus_month has an introductory discount in the catalogue, so the user is Eligible.
			// plus_year has none, so it is NoIntroOfferExists. "nothing" is not in the catalogue,
			// so it is Unknown.
			Assert.Equal (RCIntroEligibilityStatus.Eligible, byId [new NSString ("plus_month")].Status);
			Assert.Equal (RCIntroEligibilityStatus.NoIntroOfferExists, byId [new NSString ("plus_year")].Status);
			Assert.Equal (RCIntroEligibilityStatus.Unknown, byId [new NSString ("nothing")].Status);

			var month = purchases.Product ("plus_month");
			var status = RCIntroEligibilityStatus.Unknown;
			purchases.CheckTrialOrIntroDiscountEligibility (month, s => status = s);
			Assert.Equal (RCIntroEligibilityStatus.Eligible, status);
			purchases.BuyApproved ("plus_year");
			purchases.CheckTrialOrIntroDiscountEligibility (month, s => status = s);
			// plus_year shares the group "plus" with plus_month, so buying it uses up the month's
			// intro offer.
			Assert.Equal (RCIntroEligibilityStatus.Ineligible, status);
		}
	}
}
