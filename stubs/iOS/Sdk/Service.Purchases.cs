// Stand-in for the native purchases SDK's store calls: customer info, offerings, products, purchases (unpaid unless the tests' switch approves), restore and sync, refunds, promoted purchases, store messages, storefront and virtual currencies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using CoreFoundation;
using ObjCRuntime;

namespace Sdk {
	static unsafe partial class Service {
		/// <summary>
		/// Transaction ids count up from this number in this stub; in the library they come from
		/// the App Store.
		/// </summary>
		static long transactions = 2000000000;

		/// <summary>The transactions whose price-consent message the user has seen.</summary>
		static readonly HashSet<string> consentsShown = new ();

		static void RegisterPurchases ()
		{
			Objc.DefineClass ("RCPurchaseParamsBuilder")
				.Def ("initWithPackage:", (nint self, nint package) => Init (self, new PurchaseParamsState { Package = Objc.State<PackageState> (package), Product = Objc.State<PackageState> (package)?.Product }))
				.Def ("initWithProduct:", (nint self, nint product) => Init (self, new PurchaseParamsState { Product = Objects.ProductOf (product) }))
				.Def ("withPromotionalOffer:", (nint self, nint offer) => {
					Objc.State<PurchaseParamsState> (self).PromotionalOffer = OfferDiscount (offer);
					return self;
				})
				.Def ("withWinBackOffer:", (nint self, nint offer) => {
					Objc.State<PurchaseParamsState> (self).WinBackOffer = OfferDiscount (offer);
					return self;
				})
				.Def ("build", (nint self) => {
					var s = Objc.State<PurchaseParamsState> (self);
					return Objc.New ("RCPurchaseParams", new PurchaseParamsState { Product = s.Product, Package = s.Package, PromotionalOffer = s.PromotionalOffer, WinBackOffer = s.WinBackOffer });
				});
			Objc.DefineClass ("RCPurchaseParams");

			Objc.DefineClass ("RCPurchases")
				.Def ("getCustomerInfoWithCompletion:", (nint self, nint completion) => CustomerInfo (completion, 3))
				.Def ("getCustomerInfoWithFetchPolicy:completion:", (nint self, nint policy, nint completion) => CustomerInfo (completion, policy))
				.Def ("getOfferingsWithCompletion:", (nint self, nint completion) => {
					Log (Level.Debug, $"Offerings: {Store.Catalogue.Offerings.Count}, current: {Store.Catalogue.CurrentOffering ?? "none"}");
					Complete (completion, Objects.Offerings (), 0);
				})
				.Def ("getProductsWithIdentifiers:completion:", (nint self, nint identifiers, nint completion) => {
					var ids = Strings (identifiers).Distinct ().ToList ();
					var unknown = ids.Where (id => Store.Catalogue.Product (id) is null).ToList ();
					if (unknown.Count > 0)
						Log (Level.Warn, "Products not in the store: " + string.Join (", ", unknown));
					Log (Level.Debug, $"Products: {ids.Count - unknown.Count} of {ids.Count} found");
					Complete (completion, Objects.Array (ids.Except (unknown).Select (id => Objects.StoreProduct (Store.Catalogue.Product (id)))));
				})
				.Def ("purchaseProduct:withCompletion:", (nint self, nint product, nint completion) => Purchased (completion, Purchase (Objects.ProductOf (product))))
				.Def ("purchasePackage:withCompletion:", (nint self, nint package, nint completion) => Purchased (completion, Purchase (Objc.State<PackageState> (package)?.Product)))
				.Def ("purchaseWithParams:completion:", (nint self, nint parameters, nint completion) => {
					var p = Objc.State<PurchaseParamsState> (parameters);
					Purchased (completion, Purchase (p.Product, p.WinBackOffer ?? p.PromotionalOffer, p.WinBackOffer is not null));
				})
				.Def ("restorePurchasesWithCompletion:", (nint self, nint completion) => Restore (completion, "Restored"))
				.Def ("syncPurchasesWithCompletion:", (nint self, nint completion) => Restore (completion, "Synced"))
				.Def ("beginRefundRequestForProduct:completion:", (nint self, nint productID, nint completion) => {
					var id = CFString.FromHandle (productID);
					var bought = User.Purchases.LastOrDefault (p => p.Product.Identifier == id && !p.Refunded);
					if (bought is null) {
						Complete (completion, 2, Fail (31, $"No refund to request: the user has not bought {id}."));
						return;
					}
					// The refund is granted at once; the library only shows the App Store's refund
					// sheet, and any refund comes later if the store approves it.
					bought.Refunded = true;
					Log (Level.Info, $"Refunded {id} (transaction {bought.TransactionId})");
					Changed ();
					Complete (completion, 1, 0);
				})
				.Def ("readyForPromotedProduct:purchase:", (nint self, nint product, nint startPurchase) => {
					var d = DelegateOf (self);
					var id = Objects.ProductOf (product)?.Identifier;
					if (d == 0 || !Objc.RespondsTo (d, "purchases:readyForPromotedProduct:purchase:")) {
						Log (Level.Warn, $"Promoted purchase of {id} dropped: the delegate does not take promoted purchases");
						return;
					}
					Log (Level.Info, $"Promoted purchase of {id} handed to the delegate");
					Objc.Send (d, "purchases:readyForPromotedProduct:purchase:", self, product, startPurchase);
				})
				.Def ("shouldShowPriceConsent", (nint self) => (byte) (ShowsPriceConsent (self) ? 1 : 0))
				.Def ("showStoreMessagesWithCompletion:", (nint self, nint completion) => {
					foreach (var p in User.Active.Where (p => p.Product.IsSubscription && !consentsShown.Contains (p.TransactionId)).ToList ()) {
						if (!ShowsPriceConsent (self)) {
							Log (Level.Info, $"Price consent message for {p.Product.Identifier} deferred by the delegate");
							continue;
						}
						consentsShown.Add (p.TransactionId);
						// Nothing is shown: the message is only logged, where the library presents
						// StoreKit's messages.
						Log (Level.Info, $"Showing the price consent message for {p.Product.Identifier}");
					}
					Complete (completion);
				})
				.Def ("showManageSubscriptionsWithCompletion:", (nint self, nint completion) => {
					var url = User.ManagementUrl;
					if (url is null) {
						Complete (completion, Fail (2, $"No subscriptions to manage: the user {User.Id} has no management URL."));
						return;
					}
					// The management page is not opened; the stub only logs its URL and completes.
					Log (Level.Info, "Showing subscription management at " + url);
					Complete (completion, 0);
				})
				.Def ("getStorefrontWithCompletion:", (nint self, nint completion) => {
					Log (Level.Debug, "Storefront: " + (Store.Catalogue.Storefront?.CountryCode ?? "none"));
					Complete (completion, Objects.Storefront ());
				})
				.Def ("getVirtualCurrenciesWithCompletion:", (nint self, nint completion) => {
					Log (Level.Debug, $"Virtual currencies of {User.Id}: {Store.Catalogue.VirtualCurrencies.Count}");
					Complete (completion, Objects.VirtualCurrencies (User), 0);
				});
		}

		static void CustomerInfo (nint completion, nint fetchPolicy)
		{
			// The fetch policy is only logged; the library uses it to choose between cached and
			// fetched customer info, while this stub always answers from the in-memory user.
			Log (Level.Debug, $"Customer info of {User.Id} (fetch policy {fetchPolicy})");
			Changed ();
			Complete (completion, Info (), 0);
		}

		static void Restore (nint completion, string what)
		{
			// No store is contacted: the user's in-memory purchases are reported as they are,
			// where the library sends the App Store's transactions to its backend.
			Log (Level.Info, $"{what} the purchases of {User.Id}: {User.Active.Count ()} active");
			Changed ();
			Complete (completion, Info (), 0);
		}

		static void Purchased (nint completion, (nint transaction, nint info, nint error) result) => Complete (completion, result.transaction, result.info, result.error, 0);

		/// <summary>A purchase by the current user, with an offer where given. The store answers unpaid (no transaction, the
		/// current customer info, PurchaseNotAllowedError) unless the tests' switch approves.</summary>
		static (nint transaction, nint info, nint error) Purchase (Product product, Discount offer = null, bool winBack = false)
		{
			if (product is null)
				return (0, Info (), Fail (5, "The product is not available for purchase in the store."));
			if (!Store.ApprovesPurchases)
				return (0, Info (), Fail (3, $"The purchase of {product.Identifier} is not allowed: the store did not take a payment."));
			if (offer is not null && !(winBack ? Lapsed (product) : Subscribed (product)))
				return (0, Info (), Fail (18, $"The user {User.Id} is not eligible for the offer {offer.Identifier} of {product.Identifier}."));
			var now = DateTime.UtcNow;
			var purchase = new Purchase {
				TransactionId = Interlocked.Increment (ref transactions).ToString (),
				Product = product,
				Date = now,
				Expires = product.IsSubscription ? After (now, product.Period) : null,
			};
			User.Purchases.Add (purchase);
			Log (Level.Info, $"Purchased {product.Identifier}: transaction {purchase.TransactionId}");
			Changed ();
			return (Objects.Transaction (purchase), Info (), 0);
		}

		/// <summary>A date one ISO 8601 period (PnD, PnW, PnM, PnY) later.</summary>
		static DateTime After (DateTime from, string period)
		{
			var m = Regex.Match (period, @"^P(\d+)([DWMY])$");
			if (!m.Success)
				throw new FormatException ("The catalogue has a period that is not PnD, PnW, PnM or PnY: " + period);
			var n = int.Parse (m.Groups [1].Value);
			return m.Groups [2].Value switch {
				"D" => from.AddDays (n),
				"W" => from.AddDays (7 * n),
				"M" => from.AddMonths (n),
				_ => from.AddYears (n),
			};
		}

		/// <summary>Whether the delegate lets a price-consent message show: YES where it does not say.</summary>
		static bool ShowsPriceConsent (nint purchases)
		{
			var d = DelegateOf (purchases);
			return d == 0 || !Objc.RespondsTo (d, "shouldShowPriceConsent") || Objc.Send (d, "shouldShowPriceConsent") is byte b && b != 0;
		}

		/// <summary>The App Store's promoted purchase: the shared RCPurchases, as its own orchestrator delegate, gets the product
		/// and a StartPurchaseHandler block that makes the purchase.</summary>
		internal static void PromotedPurchase (Product product)
		{
			var block = BlockLiteral.CreateNative ((void*) (delegate* unmanaged<IntPtr, nint, void>) &StartPurchase, product);
			try {
				Objc.Send (Shared, "readyForPromotedProduct:purchase:", Objects.StoreProduct (product), (nint) block);
			} finally {
				BlockLiteral.Release (block);
			}
		}

		/// <summary>The StartPurchaseHandler block: makes the purchase, then calls the StartPurchaseCallbackHandler back.</summary>
		[UnmanagedCallersOnly]
		static void StartPurchase (IntPtr block, nint callback)
		{
			var (transaction, info, error) = Purchase ((Product) BlockLiteral.Context (block));
			Complete (callback, transaction, info, error, 0);
		}

		/// <summary>The identifiers in an NSArray of NSString.</summary>
		static List<string> Strings (nint array) => Objc.State<nint []> (array).Select (h => CFString.FromHandle (h)).ToList ();

		/// <summary>The catalogue discount of an RCPromotionalOffer or RCWinBackOffer.</summary>
		static Discount OfferDiscount (nint offer) => Objects.DiscountOf (offer)?.Discount;
	}
}
