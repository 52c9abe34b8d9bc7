using System;

using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Maui.FenmeVel.iOS
{
	// @interface RCAdRevenuePrecision : NSObject
	[BaseType (typeof(NSObject))]
	interface RCAdRevenuePrecision
	{
		// -(instancetype)initWithRawValue:(NSString * _Nonnull)rawValue;
		[Export ("initWithRawValue:")]
		[DesignatedInitializer]
		IntPtr Constructor (string rawValue);

		// @property (readonly, nonatomic, strong, class) RCAdRevenuePrecision * _Nonnull estimated;
		[Static]
		[Export ("estimated", ArgumentSemantic.Strong)]
		RCAdRevenuePrecision Estimated { get; }

		// @property (readonly, nonatomic, strong, class) RCAdRevenuePrecision * _Nonnull exact;
		[Static]
		[Export ("exact", ArgumentSemantic.Strong)]
		RCAdRevenuePrecision Exact { get; }

		// @property (readonly, nonatomic) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }

		// @property (readonly, nonatomic, strong, class) RCAdRevenuePrecision * _Nonnull publisherDefined;
		[Static]
		[Export ("publisherDefined", ArgumentSemantic.Strong)]
		RCAdRevenuePrecision PublisherDefined { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull rawValue;
		[Export ("rawValue")]
		string RawValue { get; }

		// @property (readonly, nonatomic, strong, class) RCAdRevenuePrecision * _Nonnull unknown;
		[Static]
		[Export ("unknown", ArgumentSemantic.Strong)]
		RCAdRevenuePrecision Unknown { get; }
	}

	// @interface RCAdTracker : NSObject
	[BaseType (typeof(NSObject))]
	interface RCAdTracker
	{
		// -(void)trackAdDisplayed:(RCAdDisplayed * _Nonnull)data;
		[Export ("trackAdDisplayed:")]
		void TrackAdDisplayed (RCAdDisplayed data);

		// -(void)trackAdFailedToLoad:(RCAdFailedToLoad * _Nonnull)data;
		[Export ("trackAdFailedToLoad:")]
		void TrackAdFailedToLoad (RCAdFailedToLoad data);

		// -(void)trackAdLoaded:(RCAdLoaded * _Nonnull)data;
		[Export ("trackAdLoaded:")]
		void TrackAdLoaded (RCAdLoaded data);

		// -(void)trackAdOpened:(RCAdOpened * _Nonnull)data;
		[Export ("trackAdOpened:")]
		void TrackAdOpened (RCAdOpened data);

		// -(void)trackAdRevenue:(RCAdRevenue * _Nonnull)data;
		[Export ("trackAdRevenue:")]
		void TrackAdRevenue (RCAdRevenue data);
	}
}
