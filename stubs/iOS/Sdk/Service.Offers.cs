// Stand-in for the native purchases SDK's offer calls: intro eligibility, promotional offers, SK1 payment discounts and win-back offers, from the catalogue and the user's purchases.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreFoundation;
using ObjCRuntime;

namespace Sdk {
	static partial class Service {
		static void RegisterOffers ()
		{
			Objc.DefineClass ("RCPurchases")
				.Def ("checkTrialOrIntroDiscountEligibility:completion:", (nint self, nint identifiers, nint completion) => {
					var ids = Strings (identifiers).Distinct ().ToList ();
					Log (Level.Debug, "Intro eligibility of " + string.Join (", ", ids.Select (id => $"{id}: {IntroEligibility (id)}")));
					Complete (completion, Objects.Dictionary (ids.Select (id => (id, Objects.IntroEligibility (IntroEligibility (id))))));
				})
				.Def ("checkTrialOrIntroDiscountEligibilityForProduct:completion:", (nint self, nint product, nint completion) => {
					var id = Objects.ProductOf (product)?.Identifier;
					Log (Level.Debug, $"Intro eligibility of {id}: {IntroEligibility (id)}");
					Complete (completion, (nint) IntroEligibility (id));
				})
				.Def ("eligiblePromotionalOffersForProduct:completion:", (nint self, nint product, nint completion) => {
					var p = Objects.ProductOf (product);
					var offers = p is not null && Subscribed (p) ? p.PromotionalDiscounts : new List<Discount> ();
					Log (Level.Debug, $"Promotional offers for {p?.Identifier}: {offers.Count}");
					Complete (completion, Objects.Array (offers.Select (d => Objects.PromotionalOffer (p, d))));
				})
				.Def ("getPromotionalOfferForProductDiscount:withProduct:withCompletion:", (nint self, nint discount, nint product, nint completion) => {
					var (offer, error) = PromotionalOffer (Objects.ProductOf (product), Objects.DiscountOf (discount)?.Discount?.Identifier, Objects.PromotionalOffer);
					Complete (completion, offer, error);
				})
				.Def ("paymentDiscountForProductDiscount:product:completion:", (nint self, nint discount, nint product, nint completion) => {
					var (offer, error) = PromotionalOffer (Objects.ProductOf (product), SkValue (discount, "identifier"), Objects.PaymentDiscount);
					Complete (completion, offer, error);
				})
				.Def ("eligibleWinBackOffersForProduct:completion:", (nint self, nint product, nint completion) => {
					var p = Objects.ProductOf (product);
					var offers = p is not null && Lapsed (p) ? p.WinBackDiscounts : new List<Discount> ();
					Log (Level.Debug, $"Win-back offers for {p?.Identifier}: {offers.Count}");
					Complete (completion, Objects.Array (offers.Select (d => Objects.WinBackOffer (p, d))), 0);
				});
		}

		/// <summary>RCIntroEligibilityStatus: Unknown for a product the catalogue lacks, NoIntroOfferExists without an
		/// introductory discount, Ineligible after a purchase in the product's group, else Eligible.</summary>
		static long IntroEligibility (string productIdentifier)
		{
			var p = Store.Catalogue.Product (productIdentifier);
			if (p is null)
				return 0;
			if (p.IntroductoryDiscount is null)
				return 3;
			return InGroup (p).Any () ? 1 : 2;
		}

		/// <summary>A single promotional offer (RCPromotionalOffer or SKPaymentDiscount), for a user subscribed in the product's group.</summary>
		static (nint offer, nint error) PromotionalOffer (Product p, string discountIdentifier, Func<Product, Discount, nint> make)
		{
			if (p is null)
				return (0, Fail (5, "The product is not available in the store."));
			if (discountIdentifier is null)
				return (0, Fail (26, $"The discount of {p.Identifier} has no identifier; a promotional offer needs one."));
			var d = p.PromotionalDiscounts.FirstOrDefault (x => x.Identifier == discountIdentifier);
			if (d is null)
				return (0, Fail (34, $"{p.Identifier} has no promotional offer {discountIdentifier}."));
			if (!Subscribed (p))
				return (0, Fail (18, $"The user {User.Id} is not eligible for the promotional offer {d.Identifier}: no active subscription in the group of {p.Identifier}."));
			Log (Level.Info, $"Promotional offer {d.Identifier} of {p.Identifier} signed for {User.Id}");
			return (make (p, d), 0);
		}

		static bool SameGroup (Product a, Product b) => a.Identifier == b.Identifier || (a.Group is not null && a.Group == b.Group);

		/// <summary>The user's purchases in the product's subscription group (the product itself where it has none).</summary>
		static IEnumerable<Purchase> InGroup (Product p) => User.Purchases.Where (x => SameGroup (x.Product, p));

		/// <summary>Whether the user has an active subscription in the product's group.</summary>
		static bool Subscribed (Product p) => InGroup (p).Any (x => x.Product.IsSubscription && x.IsActive);

		/// <summary>Whether the user's subscription in the product's group has lapsed: none active, one expired (not refunded).</summary>
		static bool Lapsed (Product p) => !Subscribed (p) && InGroup (p).Any (x => x.Product.IsSubscription && !x.Refunded);

		/// <summary>A string value of a StoreKit object (its state: property name to handle).</summary>
		static string SkValue (nint sk, string key) => CFString.FromHandle (Objc.State<Dictionary<string, nint>> (sk)?.GetValueOrDefault (key) ?? 0);
	}
}
