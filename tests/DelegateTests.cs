/*
 * Tests the delegate callbacks: customer-info updates, promoted purchases, the orchestrator
 * wrapper and price consent. One test uses Listener, a subclass of the delegate class. Another
 * uses ProtocolListener, which only implements the protocol interface. Each test attaches its
 * delegate right after configuring.
 */
using System.Linq;
using Foundation;
using ObjCRuntime;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class DelegateTests {
		[Fact]
		public void TheDelegateHearsCustomerInfoWhenSetAndWhenItChanges ()
		{
			var purchases = Device.Configure ();
			var listener = new Listener ();
			purchases.Delegate = listener;
			Assert.Same (listener, purchases.Delegate);
			// Setting the delegate delivers the current customer info right away, as exactly one
			// update.
			Assert.Equal (purchases.AppUserID, listener.Updates.Single ().OriginalAppUserId);
			purchases.LogIn ("delegate-" + System.Guid.NewGuid (), (i, c, e) => { });
			// Switching users through LogIn delivers a second update, for the new user.
			Assert.Equal (2, listener.Updates.Count);
			Assert.Equal (purchases.AppUserID, listener.Updates [1].OriginalAppUserId);
		}

		[Fact]
		public void APromotedPurchaseReachesTheDelegateWhichStartsIt ()
		{
			var purchases = Device.Configure ();
			var listener = new Listener ();
			purchases.Delegate = listener;
			Sdk.AppStore.PromotedPurchase ("plus_year");
			Assert.Equal ("plus_year", listener.Promoted.ProductIdentifier);

			(RCStoreTransaction Transaction, NSError Error, bool Cancelled) result = default;
			listener.StartPurchase ((t, i, e, c) => result = (t, e, c));
			Assert.Null (result.Transaction);
			Assert.False (result.Cancelled);
			// The handed-over start handler follows the normal purchase path. Device.Configure
			// left purchases refused, so it fails without a transaction and without counting as a
			// cancel.
			Assert.Equal ("PurchaseNotAllowedError", result.Error.ReadableCode ());
		}

		/// <summary>An app's delegate that implements the protocol on its own NSObject subclass.</summary>
		class ProtocolListener : NSObject, IRCPurchasesDelegate {
			public StartPurchaseHandler StartPurchase;

			/// <summary>
			/// The runtime matches this selector when the delegate only implements the interface
			/// rather than overriding RCPurchasesDelegate.
			/// </summary>
			[Export ("purchases:readyForPromotedProduct:purchase:")]
			public void ReadyForPromotedProduct (RCPurchases purchases, RCStoreProduct product, StartPurchaseHandler startPurchase) => StartPurchase = startPurchase;
		}

		[Fact]
		public void ADelegateThatImplementsTheProtocolGetsThePromotedPurchase ()
		{
			var purchases = Device.Configure ();
			var listener = new ProtocolListener ();
			purchases.Delegate = listener;
			Sdk.AppStore.PromotedPurchase ("plus_year");
			NSError error = null;
			listener.StartPurchase ((t, i, e, c) => error = e);
			Assert.Equal ("PurchaseNotAllowedError", error.ReadableCode ());
		}

		[Fact]
		public void TheOrchestratorWrapperReachesTheSamePath ()
		{
			var purchases = Device.Configure ();
			var listener = new Listener ();
			purchases.Delegate = listener;
			// Viewing the purchases handle as the orchestrator protocol yields the wrapper type
			// that RegistrarTests maps for that interface.
			var orchestrator = Runtime.GetINativeObject<IPurchasesOrchestratorDelegate> (purchases.Handle, false);
			Assert.Equal ("PurchasesOrchestratorDelegateWrapper", orchestrator.GetType ().Name);

			var started = false;
			StartPurchaseHandler start = callback => started = true;
			orchestrator.Purchase (purchases.Product ("coins"), start);
			Assert.Equal ("coins", listener.Promoted.ProductIdentifier);
			// The wrapper passes the caller's handler on unchanged, so calling it sets started.
			Assert.Same (start, listener.StartPurchase);
			listener.StartPurchase (null);
			Assert.True (started);

			listener.Consent = false;
			// The wrapper reads ShouldShowPriceConsent from the delegate on each access, so each
			// change to Consent shows at once.
			Assert.False (orchestrator.ShouldShowPriceConsent);
			listener.Consent = true;
			Assert.True (orchestrator.ShouldShowPriceConsent);
		}

		[Fact]
		public void StoreMessagesAskForPriceConsentFirst ()
		{
			var purchases = Device.Configure ();
			var listener = new Listener ();
			purchases.Delegate = listener;
			var done = 0;
			purchases.ShowStoreMessages (() => done++);
			// Without a subscription, consent is never asked. After buying plus_month it is asked
			// once. The completion runs both times.
			Assert.Equal (0, listener.ConsentAsked);
			purchases.BuyApproved ("plus_month");
			purchases.ShowStoreMessages (() => done++);
			Assert.Equal (1, listener.ConsentAsked);
			Assert.Equal (2, done);
		}
	}
}
