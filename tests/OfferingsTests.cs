/*
 * Checks that offerings, products and the storefront reflect the catalogue Device writes:
 * identifiers, package types, prices, periods, discounts and installments. Prices are compared as
 * decimals after parsing their string form, which avoids depending on binary floating point.
 */
using System.Linq;
using Xunit;

namespace Maui.FenmeVel.iOS.Tests {
	public class OfferingsTests {
		/// <summary>
		/// Invariant culture keeps the parse from depending on the test machine's number format.
		/// </summary>
		static decimal Amount (string text) => decimal.Parse (text, System.Globalization.CultureInfo.InvariantCulture);

		[Fact]
		public void OfferingsComeFromTheCatalogue ()
		{
			var offerings = Device.Configure ().Offerings ();

			Assert.Equal ("main", offerings.Current.Identifier);
			Assert.Equal ("Main plans", offerings.Current.ServerDescription);
			// The offering dictionary has no set order, so the keys are sorted before comparing.
			Assert.Equal (new [] { "main", "shop" }, offerings.All.Keys.Select (k => k.ToString ()).OrderBy (k => k));
			Assert.Equal ("shop", offerings.ObjectForKeyedSubscript ("shop").Identifier);
			// An unknown offering id gives null rather than throwing.
			Assert.Null (offerings.ObjectForKeyedSubscript ("none"));
			// Packages keep catalogue order, so the monthly package is first.
			var month = offerings.Current.AvailablePackages [0];
			Assert.Equal ("month", month.Identifier);
			Assert.Equal (RCPackageType.Monthly, month.PackageType);
			Assert.Equal ("main", month.PresentedOfferingContext.OfferingIdentifier);
			Assert.Equal ("plus_month", month.StoreProduct.ProductIdentifier);
			Assert.Equal (RCPackageType.Custom, offerings.All [new Foundation.NSString ("shop")].AvailablePackages [0].PackageType);
		}

		[Fact]
		public void ProductsCarryPricesPeriodsAndDiscounts ()
		{
			var purchases = Device.Configure ();
			var month = purchases.Product ("plus_month");

			Assert.Equal ("Plus", month.LocalizedTitle);
			Assert.Equal ("3.00", month.Price.ToString ());
			Assert.Equal ("EUR", month.CurrencyCode);
			Assert.Contains ("€", month.LocalizedPriceString);
			// 3.00 a month times 12 gives 36.
			Assert.Equal (36m, Amount (month.PricePerYear.ToString ()));
			Assert.Equal (RCSubscriptionPeriodUnit.Month, month.SubscriptionPeriod.Unit);
			Assert.Equal (1, month.SubscriptionPeriod.Value);
			Assert.Equal (RCStoreProductType.AutoRenewableSubscription, month.ProductType);
			Assert.Equal (RCStoreProductCategory.Subscription, month.ProductCategory);
			Assert.Equal (RCPaymentMode.FreeTrial, month.IntroductoryDiscount.PaymentMode);
			Assert.Equal (RCDiscountType.Introductory, month.IntroductoryDiscount.Type);
			Assert.Equal ("half", month.Discounts.Single ().OfferIdentifier);
			Assert.Equal (RCDiscountType.Promotional, month.Discounts [0].Type);
			Assert.Equal (2, month.Discounts [0].NumberOfPeriods);
			var installments = month.InstallmentsInfo;
			Assert.Equal (12, installments.CommitmentInstallmentsCount);
			Assert.Equal (3m, Amount (installments.InstallmentBillingPrice.ToString ()));
			Assert.Equal (36m, Amount (installments.CommitmentTotalPrice.ToString ()));
			Assert.Equal (12, installments.CommitmentTotalPeriod.Value);
			// Billing plans are compared by raw value rather than by object.
			Assert.Equal (RCBillingPlanType.RCMonthly.RawValue, installments.BillingPlanType.RawValue);

			var year = purchases.Product ("plus_year");
			Assert.Equal (RCSubscriptionPeriodUnit.Year, year.SubscriptionPeriod.Unit);
			// 36.50 divided by 12 is 3.041666…, rounded here to 3.04.
			Assert.Equal (3.04m, decimal.Round (Amount (year.PricePerMonth.ToString ()), 2));
			Assert.Null (year.IntroductoryDiscount);
			// plus_year has no introductory discount or installments in the catalogue, so both
			// come back null.
			Assert.Null (year.InstallmentsInfo);

			var coins = purchases.Product ("coins");
			Assert.Equal (RCStoreProductCategory.NonSubscription, coins.ProductCategory);
			Assert.Null (coins.SubscriptionPeriod);
			// coins is consumable, so it has no period and no per-month price.
			Assert.Null (coins.PricePerMonth);
		}

		[Fact]
		public void TheStorefrontIsTheCatalogues ()
		{
			var purchases = Device.Configure ();
			RCStorefront storefront = null;
			purchases.GetStorefront (s => storefront = s);
			Assert.Equal ("FRA", storefront.CountryCode);
			Assert.Equal ("143442", storefront.Identifier);
			// The locale fr_FR follows from the catalogue's storefront.
			Assert.Equal ("fr_FR", storefront.Locale.ToString ());
			// The StoreKit 1 storefronts, both the static current one and the one on this object,
			// report the same country.
			Assert.Equal ("FRA", RCStorefront.Sk1CurrentStorefront.CountryCode);
			Assert.Equal ("FRA", storefront.Sk1Storefront.CountryCode);
		}
	}
}
