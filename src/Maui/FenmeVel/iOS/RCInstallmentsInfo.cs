using Foundation;
using ObjCRuntime;
using System;
namespace Maui.FenmeVel.iOS {
	// @interface RCInstallmentsInfo : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCInstallmentsInfo {
		// @property (readonly, nonatomic) NSInteger commitmentInstallmentsCount;
		[Export ("commitmentInstallmentsCount")]
		nint CommitmentInstallmentsCount { get; }

		// @property (readonly, strong, nonatomic) RCSubscriptionPeriod * _Nonnull commitmentInstallmentPeriod;
		[Export ("commitmentInstallmentPeriod", ArgumentSemantic.Strong)]
		RCSubscriptionPeriod CommitmentInstallmentPeriod { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull installmentBillingDisplayPrice;
		[Export ("installmentBillingDisplayPrice")]
		string InstallmentBillingDisplayPrice { get; }

		// @property (readonly, nonatomic) NSDecimal installmentBillingPrice;
		[Export ("installmentBillingPrice")]
		NSDecimal InstallmentBillingPrice { get; }

		// @property (readonly, strong, nonatomic) RCSubscriptionPeriod * _Nonnull commitmentTotalPeriod;
		[Export ("commitmentTotalPeriod", ArgumentSemantic.Strong)]
		RCSubscriptionPeriod CommitmentTotalPeriod { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull commitmentTotalDisplayPrice;
		[Export ("commitmentTotalDisplayPrice")]
		string CommitmentTotalDisplayPrice { get; }

		// @property (readonly, nonatomic) NSDecimal commitmentTotalPrice;
		[Export ("commitmentTotalPrice")]
		NSDecimal CommitmentTotalPrice { get; }

		// @property (readonly, strong, nonatomic) RCBillingPlanType _Nonnull billingPlanType;
		[Export ("billingPlanType", ArgumentSemantic.Strong)]
		RCBillingPlanType BillingPlanType { get; }

		// @property (readonly, nonatomic) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }

		// -(instancetype _Nonnull)initWithCommitmentInstallmentsCount:(NSInteger)commitmentInstallmentsCount commitmentInstallmentPeriod:(RCSubscriptionPeriod * _Nonnull)commitmentInstallmentPeriod installmentBillingPrice:(NSDecimal)installmentBillingPrice installmentBillingDisplayPrice:(NSString * _Nonnull)installmentBillingDisplayPrice commitmentTotalPeriod:(RCSubscriptionPeriod * _Nonnull)commitmentTotalPeriod commitmentTotalPrice:(NSDecimal)commitmentTotalPrice commitmentTotalDisplayPrice:(NSString * _Nonnull)commitmentTotalDisplayPrice billingPlanType:(RCBillingPlanType _Nonnull)billingPlanType __attribute__((objc_designated_initializer));
		[Export ("initWithCommitmentInstallmentsCount:commitmentInstallmentPeriod:installmentBillingPrice:installmentBillingDisplayPrice:commitmentTotalPeriod:commitmentTotalPrice:commitmentTotalDisplayPrice:billingPlanType:")]
		[DesignatedInitializer]
		NativeHandle Constructor (nint commitmentInstallmentsCount, RCSubscriptionPeriod commitmentInstallmentPeriod, NSDecimal installmentBillingPrice, string installmentBillingDisplayPrice, RCSubscriptionPeriod commitmentTotalPeriod, NSDecimal commitmentTotalPrice, string commitmentTotalDisplayPrice, RCBillingPlanType billingPlanType);
	}
}
