using System;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {

	// @interface RCAdOpened : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdOpened {
		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat placement:(NSString * _Nullable)placement adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId __attribute__((objc_designated_initializer));
		[Export ("initWithNetworkName:mediatorName:adFormat:placement:adUnitId:impressionId:")]
		[DesignatedInitializer]
		IntPtr Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, [NullAllowed] string placement, string adUnitId, string impressionId);

		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId;
		[Export ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:")]
		IntPtr Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, string adUnitId, string impressionId);

		// @property (readonly, nonatomic, strong) RCAdFormat _Nonnull adFormat;
		[Export ("adFormat", ArgumentSemantic.Strong)]
		RCAdFormat AdFormat { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull adUnitId;
		[Export ("adUnitId")]
		string AdUnitId { get; }

		// @property (readonly, nonatomic) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull impressionId;
		[Export ("impressionId")]
		string ImpressionId { get; }

		// @property (readonly, nonatomic, strong) RCMediatorName _Nonnull mediatorName;
		[Export ("mediatorName", ArgumentSemantic.Strong)]
		RCMediatorName MediatorName { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull networkName;
		[Export ("networkName")]
		string NetworkName { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nullable placement;
		[NullAllowed, Export ("placement")]
		string Placement { get; }
	}

	// @interface RCAdRevenue : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdRevenue {
		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat placement:(NSString * _Nullable)placement adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId revenueMicros:(NSInteger)revenueMicros currency:(NSString * _Nonnull)currency precision:(RCAdRevenuePrecision _Nonnull)precision __attribute__((objc_designated_initializer));
		[Export ("initWithNetworkName:mediatorName:adFormat:placement:adUnitId:impressionId:revenueMicros:currency:precision:")]
		[DesignatedInitializer]
		IntPtr Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, [NullAllowed] string placement, string adUnitId, string impressionId, nint revenueMicros, string currency, RCAdRevenuePrecision precision);

		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId revenueMicros:(NSInteger)revenueMicros currency:(NSString * _Nonnull)currency precision:(RCAdRevenuePrecision _Nonnull)precision;
		[Export ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:revenueMicros:currency:precision:")]
		IntPtr Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, string adUnitId, string impressionId, nint revenueMicros, string currency, RCAdRevenuePrecision precision);

		// @property (readonly, nonatomic, strong) RCAdFormat _Nonnull adFormat;
		[Export ("adFormat", ArgumentSemantic.Strong)]
		RCAdFormat AdFormat { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull adUnitId;
		[Export ("adUnitId")]
		string AdUnitId { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull currency;
		[Export ("currency")]
		string Currency { get; }

		// @property (readonly, nonatomic) NSUInteger hash;
		[Export ("hash")]
		nuint Hash { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull impressionId;
		[Export ("impressionId")]
		string ImpressionId { get; }

		// @property (readonly, nonatomic, strong) RCMediatorName _Nonnull mediatorName;
		[Export ("mediatorName", ArgumentSemantic.Strong)]
		RCMediatorName MediatorName { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull networkName;
		[Export ("networkName")]
		string NetworkName { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nullable placement;
		[NullAllowed, Export ("placement")]
		string Placement { get; }

		// @property (readonly, nonatomic, strong) RCAdRevenuePrecision _Nonnull precision;
		[Export ("precision", ArgumentSemantic.Strong)]
		RCAdRevenuePrecision Precision { get; }

		// @property (readonly, nonatomic) NSInteger revenueMicros;
		[Export ("revenueMicros")]
		nint RevenueMicros { get; }
	}
}
