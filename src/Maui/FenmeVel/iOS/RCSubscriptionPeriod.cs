using System;
using System.Runtime.CompilerServices;

using Foundation;
using CoreFoundation;

using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// @interface RCSubscriptionPeriod : NSObject
	[BaseType (typeof(NSObject))]
	interface RCSubscriptionPeriod {
		// @property (readonly) NSInteger value;
		[Export ("value")]
		nint Value { get; }

		// @property (readonly) RCSubscriptionPeriodUnit unit;
		[Export ("unit")]
		RCSubscriptionPeriodUnit Unit { get; }

		// @property (readonly) NSInteger numberOfUnits;
		[Export ("numberOfUnits")]
		nint NumberOfUnits { get; }

		// @property (readonly) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }
	}
}
