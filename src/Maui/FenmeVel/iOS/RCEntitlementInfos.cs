using Foundation;
using ObjCRuntime;
namespace Maui.FenmeVel.iOS {
	// @interface RCEntitlementInfos : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCEntitlementInfos {
		// -(RCEntitlementInfo *)objectForKeyedSubscript:(NSString * _Nonnull)key;
		[Export ("objectForKeyedSubscript:")]
		RCEntitlementInfo ObjectForKeyedSubscript (string key);

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,RCEntitlementInfo *> * _Nonnull active;
		[Export ("active", ArgumentSemantic.Copy)]
		NSDictionary<NSString, RCEntitlementInfo> Active { get; }

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,RCEntitlementInfo *> * _Nonnull activeInAnyEnvironment;
		[Export ("activeInAnyEnvironment", ArgumentSemantic.Copy)]
		NSDictionary<NSString, RCEntitlementInfo> ActiveInAnyEnvironment { get; }

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,RCEntitlementInfo *> * _Nonnull activeInCurrentEnvironment;
		[Export ("activeInCurrentEnvironment", ArgumentSemantic.Copy)]
		NSDictionary<NSString, RCEntitlementInfo> ActiveInCurrentEnvironment { get; }

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,RCEntitlementInfo *> * _Nonnull all;
		[Export ("all", ArgumentSemantic.Copy)]
		NSDictionary<NSString, RCEntitlementInfo> All { get; }

		// @property (readonly, nonatomic) enum RCVerificationResult verification;
		[Export ("verification")]
		RCVerificationResult Verification { get; }
	}
}
