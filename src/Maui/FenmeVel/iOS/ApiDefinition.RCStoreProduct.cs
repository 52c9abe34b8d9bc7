/*
 * Declares a .NET for iOS binding definition. The binding generator turns it into a managed proxy
 * class for the Objective-C class RCStoreProduct, which derives from NSObject. Each member's
 * Export attribute names the Objective-C selector that the generated code sends. Where an
 * ArgumentSemantic is given, it records the native property's ownership mode, Copy or Strong. The
 * only constructor builds an instance from a StoreKit SKProduct.
 */
using System;
using Foundation;
using ObjCRuntime;
using StoreKit;

namespace Maui.FenmeVel.iOS
{
    // @interface RCStoreProduct : NSObject
    [BaseType(typeof(NSObject))]
    interface RCStoreProduct
    {
        /// <summary>
        /// The trailing colon in the selector means the native initializer takes one argument. The
        /// generator exposes it as a C# constructor, with NativeHandle standing for the new native
        /// object.
        /// </summary>
        [Export("initWithSk1Product:")]
        NativeHandle Constructor(StoreKit.SKProduct sk1Product);

        [Export("currencyCode")]
        string CurrencyCode { get; }

        [Export("discounts", ArgumentSemantic.Copy)]
        RCStoreProductDiscount[] Discounts { get; }

        /// <summary>
        /// Binds NSObject's hash selector, and nuint matches the native integer width.
        /// </summary>
        [Export("hash")]
        nuint Hash { get; }

        [Export("id")]
        string Id { get; }

        [Export("installmentsInfo", ArgumentSemantic.Strong)]
        RCInstallmentsInfo InstallmentsInfo { get; }

        [Export("introductoryDiscount", ArgumentSemantic.Strong)]
        RCStoreProductDiscount IntroductoryDiscount { get; }

        /// <summary>
        /// Returns the StoreKit SKProductDiscount type directly, whereas IntroductoryDiscount
        /// returns the bound RCStoreProductDiscount type.
        /// </summary>
        [Export("introductoryPrice", ArgumentSemantic.Strong)]
        StoreKit.SKProductDiscount IntroductoryPrice { get; }

        [Export("isFamilyShareable")]
        bool IsFamilyShareable { get; }

        [Export("localizedDescription")]
        string LocalizedDescription { get; }

        [Export("localizedIntroductoryPriceString")]
        string LocalizedIntroductoryPriceString { get; }

        [Export("localizedPricePerDay")]
        string LocalizedPricePerDay { get; }

        [Export("localizedPricePerMonth")]
        string LocalizedPricePerMonth { get; }

        [Export("localizedPricePerWeek")]
        string LocalizedPricePerWeek { get; }

        [Export("localizedPricePerYear")]
        string LocalizedPricePerYear { get; }

        [Export("localizedPriceString")]
        string LocalizedPriceString { get; }

        [Export("localizedTitle")]
        string LocalizedTitle { get; }

        /// <summary>
        /// Stays an NSDecimalNumber, so callers convert it themselves if they need a .NET numeric
        /// type.
        /// </summary>
        [Export("price", ArgumentSemantic.Strong)]
        NSDecimalNumber Price { get; }

        [Export("priceFormatter", ArgumentSemantic.Strong)]
        NSNumberFormatter PriceFormatter { get; }

        [Export("priceLocale", ArgumentSemantic.Copy)]
        NSLocale PriceLocale { get; }

        [Export("pricePerDay", ArgumentSemantic.Strong)]
        NSDecimalNumber PricePerDay { get; }

        [Export("pricePerMonth", ArgumentSemantic.Strong)]
        NSDecimalNumber PricePerMonth { get; }

        [Export("pricePerWeek", ArgumentSemantic.Strong)]
        NSDecimalNumber PricePerWeek { get; }

        [Export("pricePerYear", ArgumentSemantic.Strong)]
        NSDecimalNumber PricePerYear { get; }

        [Export("productCategory")]
        RCStoreProductCategory ProductCategory { get; }

        [Export("productIdentifier")]
        string ProductIdentifier { get; }

        [Export("productType")]
        RCStoreProductType ProductType { get; }

        // -(SKProduct * _Nonnull)sk1Product __attribute__((warn_unused_result));
        [Export("sk1Product", ArgumentSemantic.Strong)]
        StoreKit.SKProduct Sk1Product { get; }

        /// <summary>
        /// Read-only, like every member here except the constructor; the binding declares no
        /// setters.
        /// </summary>
        [Export("subscriptionGroupIdentifier")]
        string SubscriptionGroupIdentifier { get; }

        [Export("subscriptionPeriod", ArgumentSemantic.Strong)]
        RCSubscriptionPeriod SubscriptionPeriod { get; }
    }
}
