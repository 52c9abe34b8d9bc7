using System.Runtime.CompilerServices;

using Foundation;
using CoreFoundation;

using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// @interface RCVirtualCurrencies : NSObject
	[BaseType (typeof(NSObject))]
	interface RCVirtualCurrencies {
		// @property (readonly, strong, nonatomic) NSDictionary<NSString *,RCVirtualCurrency *> * all;
		[Export ("all", ArgumentSemantic.Strong)]
		NSDictionary<NSString, RCVirtualCurrency> All { get; }

		// -(RCVirtualCurrency * _Nullable)objectForKeyedSubscript:(NSString * _Nonnull)key __attribute__((warn_unused_result));
		[NullAllowed]
		[Export ("objectForKeyedSubscript:")]
		RCVirtualCurrency ObjectForKeyedSubscript (string key);
	}
}
