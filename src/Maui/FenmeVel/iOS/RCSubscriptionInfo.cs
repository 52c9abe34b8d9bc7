using System.ComponentModel;
using System.Runtime.CompilerServices;

using Foundation;
using CoreFoundation;

using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// @interface RCSubscriptionInfo : NSObject
	[BaseType (typeof(NSObject))]
	interface RCSubscriptionInfo {
		// @property (readonly, copy, nonatomic) NSString * productIdentifier;
		[Export ("productIdentifier")]
		string ProductIdentifier { get; }

		// @property (readonly) NSInteger store;
		[Export ("store")]
		RCStore Store { get; }

		// @property (readonly, copy, nonatomic) NSString * displayName;
		[Export ("displayName")]
		string DisplayName { get; }

		// @property (readonly) NSInteger periodType;
		[Export ("periodType")]
		RCPeriodType PeriodType { get; }

		// @property (readonly, strong, nonatomic) NSDate * purchaseDate;
		[Export ("purchaseDate", ArgumentSemantic.Strong)]
		NSDate PurchaseDate { get; }

		// @property (readonly, strong, nonatomic) NSDate * originalPurchaseDate;
		[Export ("originalPurchaseDate", ArgumentSemantic.Strong)]
		NSDate OriginalPurchaseDate { get; }

		// @property (readonly, strong, nonatomic) NSDate * expiresDate;
		[Export ("expiresDate", ArgumentSemantic.Strong)]
		NSDate ExpiresDate { get; }

		// @property (readonly, strong, nonatomic) NSDate * _Nullable unsubscribeDetectedAt;
		[NullAllowed, Export ("unsubscribeDetectedAt", ArgumentSemantic.Strong)]
		NSDate UnsubscribeDetectedAt { get; }

		// @property (readonly, strong, nonatomic) NSDate * _Nullable billingIssuesDetectedAt;
		[NullAllowed, Export ("billingIssuesDetectedAt", ArgumentSemantic.Strong)]
		NSDate BillingIssuesDetectedAt { get; }

		// @property (readonly, strong, nonatomic) NSDate * _Nullable refundedAt;
		[NullAllowed, Export ("refundedAt", ArgumentSemantic.Strong)]
		NSDate RefundedAt { get; }

		// @property (readonly, copy, nonatomic) NSString * productPlanIdentifier;
		[Export ("productPlanIdentifier")]
		string ProductPlanIdentifier { get; }

		// @property (readonly, weak, nonatomic) RCProductPaidPrice * _Nullable price;
		[NullAllowed, Export ("price", ArgumentSemantic.Weak)]
		RCProductPaidPrice Price { get; }

		// @property (readonly) NSInteger ownershipType;
		[Export ("ownershipType")]
		RCPurchaseOwnershipType OwnershipType { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nullable storeTransactionId;
		[NullAllowed, Export ("storeTransactionId")]
		string StoreTransactionId { get; }

		// @property (readonly, getter = isSandbox, nonatomic) BOOL sandbox;
		[Export ("isSandbox")]
		bool IsSandbox { [Bind ("isSandbox")] get; }

		// @property (readonly) BOOL willRenew;
		[Export ("willRenew")]
		bool WillRenew { get; }

		// @property (readonly, getter = isActive, nonatomic) BOOL active;
		[Export ("isActive")]
		bool IsActive { [Bind ("isActive")] get; }

		// @property (readonly, strong, nonatomic) NSURL * _Nullable managementURL;
		[NullAllowed, Export ("managementURL", ArgumentSemantic.Strong)]
		NSUrl ManagementURL { get; }

		// @property (readonly, strong, nonatomic) NSDate * _Nullable gracePeriodExpiresDate;
		[NullAllowed, Export ("gracePeriodExpiresDate", ArgumentSemantic.Strong)]
		NSDate GracePeriodExpiresDate { get; }

		// @property (readonly, strong, nonatomic) NSDate * _Nullable autoResumeDate;
		[NullAllowed, Export ("autoResumeDate", ArgumentSemantic.Strong)]
		NSDate AutoResumeDate { get; }
	}
}
