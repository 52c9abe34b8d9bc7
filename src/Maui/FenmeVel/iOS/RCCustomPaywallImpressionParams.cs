using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS;

// @interface RCCustomPaywallImpressionParams : NSObject
[BaseType (typeof(NSObject), Name = "RCCustomPaywallImpressionParams")]
[DisableDefaultCtor]
interface RCCustomPaywallImpressionParams
{
	// -(instancetype _Nonnull)initWithPaywallId:(NSString * _Nullable)paywallId;
	[Export ("initWithPaywallId:")]
	NativeHandle Constructor ([NullAllowed] string paywallId);

	// -(instancetype _Nonnull)initWithPaywallId:(NSString * _Nullable)paywallId offeringId:(NSString * _Nullable)offeringId;
	[Export ("initWithPaywallId:offeringId:")]
	NativeHandle Constructor ([NullAllowed] string paywallId, [NullAllowed] string offeringId);

	// -(instancetype _Nonnull)initWithPaywallId:(NSString * _Nullable)paywallId offering:(RCOffering * _Nonnull)offering;
	[Export ("initWithPaywallId:offering:")]
	NativeHandle Constructor ([NullAllowed] string paywallId, RCOffering offering);

	// @property (readonly, copy, nonatomic) NSString * _Nonnull offeringId;
	[Export ("offeringId")]
	string OfferingId { get; }

	// @property (readonly, copy, nonatomic) NSString * _Nonnull paywallId;
	[Export ("paywallId")]
	string PaywallId { get; }
}
