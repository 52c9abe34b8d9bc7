using Foundation;
using ObjCRuntime;
using System;
namespace Maui.FenmeVel.iOS {
	// @interface RCIntroEligibility : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCIntroEligibility {
		// @property (readonly, nonatomic) enum RCIntroEligibilityStatus status;
		[Export ("status")]
		RCIntroEligibilityStatus Status { get; }

		// @property (readonly, nonatomic) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }
	}
}
