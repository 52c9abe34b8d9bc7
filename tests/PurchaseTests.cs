/*
 * Tests purchases and what follows them: refusal without approval, entitlements after an approved
 * buy, promotional and win-back offers, restore and sync, refunds, virtual currency and
 * subscription management. Approval is switched on only inside BuyApproved or in try/finally
 * blocks, so every other purchase here is refused.
 */
using System;
using System.Linq;
using Foundation;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class PurchaseTests {
		/// <summary>
		/// Runs one purchase call and captures its four completion values. This assumes the
		/// completion runs before the call returns.
		/// </summary>
		static (RCStoreTransaction Transaction, RCCustomerInfo Info, NSError Error, bool Cancelled) Result (Action<Action<RCStoreTransaction, RCCustomerInfo, NSError, bool>> purchase)
		{
			(RCStoreTransaction, RCCustomerInfo, NSError, bool) result = default;
			purchase ((t, i, e, c) => result = (t, i, e, c));
			return result;
		}

		[Fact]
		public void UnpaidPurchasesAreNotAllowed ()
		{
			var purchases = Device.Configure ();
			var package = purchases.Offerings ().Current.AvailablePackages [0];
			// Covers the four entry points: by product, by package, by params built from a
			// package, and by params built from a product.
			var attempts = new [] {
				Result (c => purchases.PurchaseProduct (purchases.Product ("coins"), c)),
				Result (c => purchases.PurchasePackage (package, c)),
				Result (c => purchases.PurchaseWithParams (new RCPurchaseParamsBuilder (package).Build, c)),
				Result (c => purchases.PurchaseWithParams (new RCPurchaseParamsBuilder (package.StoreProduct).Build, c)),
			};
			foreach (var (transaction, info, error, cancelled) in attempts) {
				Assert.Null (transaction);
				Assert.False (cancelled);
				// A refusal is an error with a code, not a cancel, and still comes with the user's
				// customer info.
				Assert.Equal ((nint) (long) RCPurchasesErrorCode.PurchaseNotAllowedError, error.Code);
				Assert.Equal ("PurchaseNotAllowedError", error.ReadableCode ());
				Assert.Empty (info.Entitlements.Active.Keys);
				Assert.Equal (purchases.AppUserID, info.OriginalAppUserId);
			}
		}

		[Fact]
		public void AnApprovedPurchaseActivatesTheProductsEntitlements ()
		{
			var purchases = Device.Configure ();
			var listener = new Listener ();
			purchases.Delegate = listener;
			// The delegate is attached before buying so the update after the purchase is recorded.
			var (transaction, info, error) = purchases.BuyApproved ("plus_month");

			Assert.Null (error);
			Assert.Equal ("plus_month", transaction.ProductIdentifier);
			Assert.Equal (1, transaction.Quantity);
			var bought = (DateTime) transaction.PurchaseDate;
			Assert.InRange (bought, DateTime.UtcNow.AddMinutes (-1), DateTime.UtcNow);
			var plus = info.Entitlements.Active [new NSString ("plus")];
			Assert.True (plus.IsActive);
			Assert.Equal ("plus_month", plus.ProductIdentifier);
			// plus_month has the period P1M, so it expires one calendar month after purchase,
			// within a second.
			Assert.Equal (bought.AddMonths (1), (DateTime) plus.ExpirationDate, TimeSpan.FromSeconds (1));
			Assert.Equal (bought.AddMonths (1), (DateTime) info.ExpirationDateForEntitlement ("plus"), TimeSpan.FromSeconds (1));
			Assert.Contains (new NSString ("plus_month"), info.ActiveSubscriptions.ToArray ());
			Assert.Contains (new NSString ("plus_month"), info.AllPurchasedProductIdentifiers.ToArray ());
			// A management link appears once the user has a subscription; for an unpaid user it is
			// null.
			Assert.NotNull (info.ManagementURL);
			Assert.True (listener.Updates.Last ().Entitlements.Active.ContainsKey (new NSString ("plus")));
		}

		[Fact]
		public void APromotionalOfferNeedsAnActiveSubscriptionInItsGroup ()
		{
			var purchases = Device.Configure ();
			var month = purchases.Product ("plus_month");
			var half = month.Discounts [0];

			NSArray<RCPromotionalOffer> offers = null;
			purchases.EligiblePromotionalOffers (month, o => offers = o);
			// With no active subscription in the group "plus", the offer list is empty. The two
			// calls below refuse the same offer with IneligibleError.
			Assert.Equal (0u, (uint) offers.Count);
			(RCPromotionalOffer Offer, NSError Error) single = default;
			purchases.GetPromotionalOffer (half, month, (o, e) => single = (o, e));
			Assert.Null (single.Offer);
			Assert.Equal ("IneligibleError", single.Error.ReadableCode ());
			(StoreKit.SKPaymentDiscount Discount, NSError Error) payment = default;
			purchases.PaymentDiscount (half.Sk1Discount, month.Sk1Product, (d, e) => payment = (d, e));
			Assert.Null (payment.Discount);
			Assert.Equal ((nint) (long) RCPurchasesErrorCode.IneligibleError, payment.Error.Code);

			// plus_year is in the same group, so owning it makes the monthly "half" offer
			// available.
			purchases.BuyApproved ("plus_year");
			purchases.EligiblePromotionalOffers (month, o => offers = o);
			Assert.Equal ("half", offers [0].Discount.OfferIdentifier);
			purchases.GetPromotionalOffer (month.Discounts [0], month, (o, e) => single = (o, e));
			Assert.Equal ("half", single.Offer.SignedData.Identifier);
			// A granted offer carries a non-empty signature.
			Assert.False (string.IsNullOrEmpty (single.Offer.SignedData.Signature));
			purchases.PaymentDiscount (month.Discounts [0].Sk1Discount, month.Sk1Product, (d, e) => payment = (d, e));
			Assert.Equal ("half", payment.Discount.Identifier);
			// Approval is switched on by hand because this purchase needs params with an offer,
			// and finally turns it off again.
			Sdk.Store.ApprovesPurchases = true;
			try {
				var result = Result (c => purchases.PurchaseWithParams (new RCPurchaseParamsBuilder (month).WithPromotionalOffer (single.Offer).Build, c));
				Assert.Equal ("plus_month", result.Transaction.ProductIdentifier);
			} finally {
				Sdk.Store.ApprovesPurchases = false;
			}
		}

		[Fact]
		public void WinBackOffersAreForLapsedSubscribersOnly ()
		{
			var purchases = Device.Configure ();
			(NSArray<RCWinBackOffer> Offers, NSError Error) result = default;
			var month = purchases.Product ("plus_month");
			purchases.EligibleWinBackOffers (month, (o, e) => result = (o, e));
			// A user who never subscribed gets no win-back offers.
			Assert.Equal (0u, (uint) result.Offers.Count);

			var lapsed = DateTime.UtcNow.AddMonths (-2);
			// Adds a plus_year purchase made two months ago that expired a month ago, which makes
			// the user a lapsed member of the group "plus".
			Sdk.Store.CurrentUser.Purchases.Add (new Sdk.Purchase { TransactionId = "old", Product = Sdk.Store.Catalogue.Product ("plus_year"), Date = lapsed, Expires = lapsed.AddMonths (1) });
			purchases.EligibleWinBackOffers (month, (o, e) => result = (o, e));
			var offer = result.Offers [0];
			Assert.Equal ("again", offer.Discount.OfferIdentifier);
			Assert.Equal (RCDiscountType.WinBack, offer.Discount.Type);
			var unpaid = Result (c => purchases.PurchaseWithParams (new RCPurchaseParamsBuilder (month).WithWinBackOffer (offer).Build, c));
			// Applying a win-back offer does not get past the refusal to buy.
			Assert.Equal ("PurchaseNotAllowedError", unpaid.Error.ReadableCode ());
		}

		[Fact]
		public void RestoreAndSyncAnswerTheUsersPurchases ()
		{
			var purchases = Device.Configure ();
			RCCustomerInfo restored = null, synced = null;
			purchases.RestorePurchases ((i, e) => restored = i);
			// Before any purchase, restore returns nothing.
			Assert.Empty (restored.AllPurchasedProductIdentifiers.ToArray ());
			purchases.BuyApproved ("coins");
			purchases.SyncPurchases ((i, e) => synced = i);
			// The consumable shows up both among all purchased ids and among the
			// non-subscriptions.
			Assert.Equal (new [] { "coins" }, synced.AllPurchasedProductIdentifiers.ToArray ().Select (s => s.ToString ()));
			Assert.Equal ("coins", synced.NonSubscriptions.Single ().ProductIdentifier);
		}

		[Fact]
		public void ARefundNeedsABoughtProduct ()
		{
			var purchases = Device.Configure ();
			(RCRefundRequestStatus Status, NSError Error) result = default;
			purchases.BeginRefundRequest ("plus_month", (s, e) => result = (s, e));
			Assert.Equal (RCRefundRequestStatus.Error, result.Status);
			// Asking for a refund on a product never bought fails with the Error status and
			// BeginRefundRequestError.
			Assert.Equal ("BeginRefundRequestError", result.Error.ReadableCode ());

			purchases.BuyApproved ("plus_month");
			purchases.BeginRefundRequest ("plus_month", (s, e) => result = (s, e));
			Assert.Equal (RCRefundRequestStatus.Success, result.Status);
			Assert.Null (result.Error);
			// A successful refund takes away the entitlement the product gave.
			Assert.Empty (purchases.CustomerInfo ().Entitlements.Active.Keys);
		}

		[Fact]
		public void VirtualCurrencyBalancesFollowPurchases ()
		{
			var purchases = Device.Configure ();
			RCVirtualCurrencies currencies = null;
			purchases.GetVirtualCurrencies ((c, e) => currencies = c);
			Assert.Equal ("Coins", currencies.ObjectForKeyedSubscript ("COIN").Name);
			// The balance starts at zero. Buying coins adds the 50 the catalogue grants.
			Assert.Equal (0, currencies.All [new NSString ("COIN")].Balance);

			purchases.BuyApproved ("coins");
			purchases.GetVirtualCurrencies ((c, e) => currencies = c);
			Assert.Equal (50, currencies.ObjectForKeyedSubscript ("COIN").Balance);
		}

		[Fact]
		public void ManagingSubscriptionsNeedsASubscription ()
		{
			var purchases = Device.Configure ();
			NSError error = null;
			purchases.ShowManageSubscriptions (e => error = e);
			// Without a subscription, the completion gets an error. After buying plus_year it gets
			// null.
			Assert.NotNull (error);
			purchases.BuyApproved ("plus_year");
			purchases.ShowManageSubscriptions (e => error = e);
			Assert.Null (error);
		}
	}
}
