/*
 * Declares .NET bindings for three native SDK classes: each interface maps to an NSObject
 * subclass, and each Export attribute names the native selector that a property reads.
 */
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS
{
	/// <summary>
	/// DisableDefaultCtor stops C# code from constructing these objects, so instances come only
	/// from the native SDK.
	/// </summary>
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCVirtualCurrency
	{
		// @property (readonly, nonatomic) NSInteger balance;
		[Export ("balance")]
		nint Balance { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull code;
		[Export ("code")]
		string Code { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull name;
		[Export ("name")]
		string Name { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull serverDescription;
		[Export ("serverDescription")]
		string ServerDescription { get; }
	}

	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCWebPurchaseRedemption
	{
	}

	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCWinBackOffer
	{
		// @property (readonly, strong, nonatomic) RCStoreProductDiscount * _Nonnull discount;
		[Export ("discount", ArgumentSemantic.Strong)]
		RCStoreProductDiscount Discount { get; }
	}
}
