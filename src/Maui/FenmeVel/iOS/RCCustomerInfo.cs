using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Maui.FenmeVel.iOS;

// @interface RCCustomerInfo : NSObject
[BaseType (typeof(NSObject), Name = "RCCustomerInfo")]
[DisableDefaultCtor]
interface RCCustomerInfo
{
	// -(NSDate * _Nullable)expirationDateForEntitlement:(NSString * _Nonnull)entitlementIdentifier __attribute__((warn_unused_result));
	[Export ("expirationDateForEntitlement:")]
	[return: NullAllowed]
	NSDate ExpirationDateForEntitlement (string entitlementIdentifier);

	// -(NSDate * _Nullable)expirationDateForProductIdentifier:(NSString * _Nonnull)productIdentifier __attribute__((warn_unused_result));
	[Export ("expirationDateForProductIdentifier:")]
	[return: NullAllowed]
	NSDate ExpirationDateForProductIdentifier (string productIdentifier);

	// -(NSDate * _Nullable)purchaseDateForEntitlement:(NSString * _Nonnull)entitlementIdentifier __attribute__((warn_unused_result));
	[Export ("purchaseDateForEntitlement:")]
	[return: NullAllowed]
	NSDate PurchaseDateForEntitlement (string entitlementIdentifier);

	// -(NSDate * _Nullable)purchaseDateForProductIdentifier:(NSString * _Nonnull)productIdentifier __attribute__((warn_unused_result));
	[Export ("purchaseDateForProductIdentifier:")]
	[return: NullAllowed]
	NSDate PurchaseDateForProductIdentifier (string productIdentifier);

	// @property (readonly, copy, nonatomic) NSSet<NSString *> * _Nonnull activeSubscriptions;
	[Export ("activeSubscriptions", ArgumentSemantic.Copy)]
	NSSet<NSString> ActiveSubscriptions { get; }

	// @property (readonly, copy, nonatomic) NSSet<NSString *> * _Nonnull allPurchasedProductIdentifiers;
	[Export ("allPurchasedProductIdentifiers", ArgumentSemantic.Copy)]
	NSSet<NSString> AllPurchasedProductIdentifiers { get; }

	// @property (readonly, strong, nonatomic) RCEntitlementInfos * _Nonnull entitlements;
	[Export ("entitlements", ArgumentSemantic.Strong)]
	RCEntitlementInfos Entitlements { get; }

	// @property (readonly, copy, nonatomic) NSDate * _Nonnull firstSeen;
	[Export ("firstSeen", ArgumentSemantic.Copy)]
	NSDate FirstSeen { get; }

	// @property (readonly, assign) NSUInteger hash;
	[Export ("hash")]
	nuint Hash { get; }

	// @property (readonly, nonatomic, copy) NSDate * _Nullable latestExpirationDate;
	[NullAllowed, Export ("latestExpirationDate", ArgumentSemantic.Copy)]
	NSDate LatestExpirationDate { get; }

	// @property (readonly, nonatomic, copy) NSURL * _Nullable managementURL;
	[NullAllowed, Export ("managementURL", ArgumentSemantic.Copy)]
	NSUrl ManagementURL { get; }

	// @property (readonly, copy, nonatomic) NSSet<NSString *> * _Nonnull nonConsumablePurchases;
	[Export ("nonConsumablePurchases", ArgumentSemantic.Copy)]
	NSSet<NSString> NonConsumablePurchases { get; }

	// @property (readonly, nonatomic, copy) NSArray<RCStoreTransaction *> * _Nonnull nonSubscriptionTransactions;
	[Export ("nonSubscriptionTransactions", ArgumentSemantic.Copy)]
	RCStoreTransaction[] NonSubscriptionTransactions { get; }

	// @property (readonly, nonatomic, copy) NSArray<RCNonSubscriptionTransaction *> * _Nonnull nonSubscriptions;
	[Export ("nonSubscriptions", ArgumentSemantic.Copy)]
	RCNonSubscriptionTransaction[] NonSubscriptions { get; }

	// @property (readonly, copy, nonatomic) NSString * _Nonnull originalAppUserId;
	[Export ("originalAppUserId")]
	string OriginalAppUserId { get; }

	// @property (readonly, copy, nonatomic) NSString * _Nullable originalApplicationVersion;
	[NullAllowed, Export ("originalApplicationVersion")]
	string OriginalApplicationVersion { get; }

	// @property (readonly, copy, nonatomic) NSDate * _Nullable originalPurchaseDate;
	[NullAllowed, Export ("originalPurchaseDate", ArgumentSemantic.Copy)]
	NSDate OriginalPurchaseDate { get; }

	// @property (readonly, copy, nonatomic) NSDictionary<NSString *, id> * _Nonnull rawData;
	[Export ("rawData", ArgumentSemantic.Copy)]
	NSDictionary<NSString, NSObject> RawData { get; }

	// @property (readonly, copy, nonatomic) NSDate * _Nonnull requestDate;
	[Export ("requestDate", ArgumentSemantic.Copy)]
	NSDate RequestDate { get; }

	// @property (readonly, copy, nonatomic) NSDictionary<NSString *, RCSubscriptionInfo *> * _Nonnull subscriptionsByProductIdentifier;
	[Export ("subscriptionsByProductIdentifier", ArgumentSemantic.Copy)]
	NSDictionary<NSString, RCSubscriptionInfo> SubscriptionsByProductIdentifier { get; }
}
