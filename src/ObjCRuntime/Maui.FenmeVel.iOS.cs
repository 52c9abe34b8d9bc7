/*
 * Connects the managed binding types to the .NET for iOS runtime and declares the option and
 * result codes shared with the native library. The registrar gives each bound type a fixed index
 * from 0 to 49 and answers lookups in both directions between index and type handle. It also maps
 * the two delegate interfaces to their wrapper classes and builds managed objects around native
 * handles the runtime passes in. These tables must agree: a type added to one needs the same index
 * in both lookups and, if it can be created, an entry in one of the two constructor methods. The
 * enums below are marked Native, so each value reaches native code as an NSInteger number rather
 * than by name.
 */
using System;
using System.Collections.Generic;
using Foundation;
using ObjCRuntime;

#nullable disable

namespace ObjCRuntime {
	public sealed partial class __Registrar__ : IManagedRegistrar {
		/// <summary>
		/// Forwards the symbol name and token unchanged to LookupUnmanagedFunctionImpl on this same
		/// partial class, so that method alone decides which function pointer comes back.
		/// </summary>
		nint IManagedRegistrar.LookupUnmanagedFunction (string symbol, int token) => LookupUnmanagedFunctionImpl (symbol, token);

		/// <summary>
		/// Answers the assembly's one UnmanagedCallersOnly entry point, found by its EntryPoint
		/// name, with its function pointer, and any other symbol with -1.
		/// </summary>
		static nint LookupUnmanagedFunctionImpl (string symbol, int token)
		{
			foreach (var method in typeof (Maui.FenmeVel.iOS.RCPurchasesDelegate.__Registrar_Callbacks__).GetMethods (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)) {
				var attribute = (System.Runtime.InteropServices.UnmanagedCallersOnlyAttribute) Attribute.GetCustomAttribute (method, typeof (System.Runtime.InteropServices.UnmanagedCallersOnlyAttribute));
				if (attribute is not null && attribute.EntryPoint == symbol)
					return method.MethodHandle.GetFunctionPointer ();
			}
			return -1;
		}

		/// <summary>
		/// Turns a type index into a type handle and is the exact inverse of LookupTypeId. For
		/// example, LookupTypeId on RCOffering gives 24, and LookupType(24) gives the RCOffering
		/// handle back.
		/// </summary>
		System.RuntimeTypeHandle IManagedRegistrar.LookupType (uint typeIndex)
		{
			switch (typeIndex) {
			// Any index above 49 matches no case, so the default label returns an empty handle.
			default: return new System.RuntimeTypeHandle ();
			// Indices follow ordinal, case-sensitive order of the full type names, with the two
			// interfaces first. Inserting a type in the middle shifts every later index, so this
			// switch and LookupTypeId must be renumbered together.
			case 0: return typeof (Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle;
			case 1: return typeof (Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle;
			case 2: return typeof (Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle;
			case 3: return typeof (Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle;
			case 4: return typeof (Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle;
			case 5: return typeof (Maui.FenmeVel.iOS.RCAdFormat).TypeHandle;
			case 6: return typeof (Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle;
			case 7: return typeof (Maui.FenmeVel.iOS.RCAdOpened).TypeHandle;
			case 8: return typeof (Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle;
			case 9: return typeof (Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle;
			case 10: return typeof (Maui.FenmeVel.iOS.RCAdTracker).TypeHandle;
			case 11: return typeof (Maui.FenmeVel.iOS.RCAttribution).TypeHandle;
			case 12: return typeof (Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle;
			case 13: return typeof (Maui.FenmeVel.iOS.RCConfiguration).TypeHandle;
			case 14: return typeof (Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle;
			case 15: return typeof (Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle;
			case 16: return typeof (Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle;
			case 17: return typeof (Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle;
			case 18: return typeof (Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle;
			case 19: return typeof (Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle;
			case 20: return typeof (Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle;
			case 21: return typeof (Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle;
			case 22: return typeof (Maui.FenmeVel.iOS.RCMediatorName).TypeHandle;
			case 23: return typeof (Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle;
			case 24: return typeof (Maui.FenmeVel.iOS.RCOffering).TypeHandle;
			case 25: return typeof (Maui.FenmeVel.iOS.RCOfferings).TypeHandle;
			case 26: return typeof (Maui.FenmeVel.iOS.RCPackage).TypeHandle;
			case 27: return typeof (Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle;
			case 28: return typeof (Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle;
			case 29: return typeof (Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle;
			case 30: return typeof (Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle;
			case 31: return typeof (Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle;
			case 32: return typeof (Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle;
			case 33: return typeof (Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle;
			case 34: return typeof (Maui.FenmeVel.iOS.RCPurchases).TypeHandle;
			case 35: return typeof (Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle;
			case 36: return typeof (Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle;
			case 37: return typeof (Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle;
			case 38: return typeof (Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle;
			case 39: return typeof (Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle;
			case 40: return typeof (Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle;
			case 41: return typeof (Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle;
			case 42: return typeof (Maui.FenmeVel.iOS.RCStorefront).TypeHandle;
			case 43: return typeof (Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle;
			case 44: return typeof (Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle;
			case 45: return typeof (Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle;
			case 46: return typeof (Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle;
			case 47: return typeof (Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle;
			case 48: return typeof (Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle;
			case 49: return typeof (Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle;
			}
		}
	
		/// <summary>
		/// Linear search that returns the index LookupType uses for the same handle. A handle not
		/// listed here yields uint.MaxValue rather than an exception, and that value lies outside
		/// 0–49, so callers can tell a miss from a real index.
		/// </summary>
		uint IManagedRegistrar.LookupTypeId (RuntimeTypeHandle typeHandle)
		{
			// Each test is an exact handle match, so a derived type does not match its base. A
			// subclass of RCPurchases, for example, matches no line and falls through to
			// uint.MaxValue.
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle))
				return 0;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle))
				return 1;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle))
				return 2;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle))
				return 3;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle))
				return 4;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdFormat).TypeHandle))
				return 5;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle))
				return 6;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdOpened).TypeHandle))
				return 7;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle))
				return 8;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle))
				return 9;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAdTracker).TypeHandle))
				return 10;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCAttribution).TypeHandle))
				return 11;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle))
				return 12;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCConfiguration).TypeHandle))
				return 13;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle))
				return 14;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle))
				return 15;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle))
				return 16;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle))
				return 17;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle))
				return 18;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle))
				return 19;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle))
				return 20;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle))
				return 21;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCMediatorName).TypeHandle))
				return 22;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle))
				return 23;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCOffering).TypeHandle))
				return 24;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCOfferings).TypeHandle))
				return 25;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPackage).TypeHandle))
				return 26;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle))
				return 27;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle))
				return 28;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle))
				return 29;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle))
				return 30;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle))
				return 31;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle))
				return 32;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle))
				return 33;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchases).TypeHandle))
				return 34;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle))
				return 35;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle))
				return 36;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle))
				return 37;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle))
				return 38;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle))
				return 39;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle))
				return 40;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle))
				return 41;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCStorefront).TypeHandle))
				return 42;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle))
				return 43;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle))
				return 44;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle))
				return 45;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle))
				return 46;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle))
				return 47;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle))
				return 48;
			if (typeHandle.Equals (typeof (Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle))
				return 49;
			return uint.MaxValue;
		}
	
		/// <summary>
		/// Adds one entry per delegate interface, keyed by the interface handle and pointing at the
		/// wrapper class that ConstructINativeObject can build over a native handle. Dictionary.Add
		/// throws ArgumentException when a key is already present, so this must run against a
		/// dictionary that holds neither interface yet; a second call on the same dictionary throws
		/// on the first line.
		/// </summary>
		void IManagedRegistrar.RegisterWrapperTypes (Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> wrapperTypes)
		{
			wrapperTypes.Add (typeof (Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle, typeof (Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle);
			wrapperTypes.Add (typeof (Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle, typeof (Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle);
		}
	
		/// <summary>
		/// Wraps an existing native handle in a new managed object of the requested type, chosen by
		/// exact handle match. Only concrete bound classes are listed here. The two interfaces and
		/// the two wrapper classes fall through to default and are built by ConstructINativeObject
		/// instead. The checks are independent, so their order, which differs slightly from the
		/// index order, does not change the result.
		/// </summary>
		INativeObject IManagedRegistrar.ConstructNSObject (RuntimeTypeHandle type, NativeHandle handle)
		{
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdDisplayed (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdFailedToLoad (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdFormat).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdFormat (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdLoaded (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdOpened).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdOpened (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdRevenue (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdRevenuePrecision (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAdTracker).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAdTracker (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCAttribution).TypeHandle))
				return new Maui.FenmeVel.iOS.RCAttribution (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle))
				return new Maui.FenmeVel.iOS.RCBillingPlanType (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCConfiguration).TypeHandle))
				return new Maui.FenmeVel.iOS.RCConfiguration (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle))
				return new Maui.FenmeVel.iOS.RCConfigurationBuilder (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle))
				return new Maui.FenmeVel.iOS.RCCustomerInfo (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle))
				return new Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle))
				return new Maui.FenmeVel.iOS.RCDangerousSettings (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle))
				return new Maui.FenmeVel.iOS.RCEntitlementInfo (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle))
				return new Maui.FenmeVel.iOS.RCEntitlementInfos (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle))
				return new Maui.FenmeVel.iOS.RCInstallmentsInfo (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle))
				return new Maui.FenmeVel.iOS.RCIntroEligibility (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCMediatorName).TypeHandle))
				return new Maui.FenmeVel.iOS.RCMediatorName (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle))
				return new Maui.FenmeVel.iOS.RCNonSubscriptionTransaction (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCOffering).TypeHandle))
				return new Maui.FenmeVel.iOS.RCOffering (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCOfferings).TypeHandle))
				return new Maui.FenmeVel.iOS.RCOfferings (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPackage).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPackage (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPlatformInfo (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPresentedOfferingContext (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle))
				return new Maui.FenmeVel.iOS.RCProductPaidPrice (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPromotionalOffer (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPromotionalOfferSignedData (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchaseParams (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchaseParamsBuilder (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchases).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchases (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchasesDiagnostics (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle))
				return new Maui.FenmeVel.iOS.RCRevocationReason (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCStorefront).TypeHandle))
				return new Maui.FenmeVel.iOS.RCStorefront (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle))
				return new Maui.FenmeVel.iOS.RCStoreProduct (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle))
				return new Maui.FenmeVel.iOS.RCStoreProductDiscount (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle))
				return new Maui.FenmeVel.iOS.RCStoreTransaction (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle))
				return new Maui.FenmeVel.iOS.RCSubscriptionInfo (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle))
				return new Maui.FenmeVel.iOS.RCSubscriptionPeriod (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle))
				return new Maui.FenmeVel.iOS.RCTargetingContext (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle))
				return new Maui.FenmeVel.iOS.RCVirtualCurrencies (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle))
				return new Maui.FenmeVel.iOS.RCVirtualCurrency (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle))
				return new Maui.FenmeVel.iOS.RCWebPurchaseRedemption (handle);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle))
				return new Maui.FenmeVel.iOS.RCWinBackOffer (handle);
			// RCPurchasesDelegate is the concrete class at index 35 and is created here. Its
			// interface, IRCPurchasesDelegate, is served instead by RCPurchasesDelegateWrapper in
			// ConstructINativeObject.
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchasesDelegate (handle);
			// Reached for any type not listed above, including types that have an index in
			// LookupType, such as IRCPurchasesDelegate. For those the result is null.
			return default;
		}
	
		/// <summary>
		/// Builds only the wrapper classes that stand in for the two delegate interfaces. The owns
		/// flag is passed through unchanged, so each wrapper gets the caller's ownership setting
		/// for the handle. Every other type, including the concrete classes handled by
		/// ConstructNSObject, gets default (null).
		/// </summary>
		INativeObject IManagedRegistrar.ConstructINativeObject (RuntimeTypeHandle type, NativeHandle handle, bool owns)
		{
			if (type.Equals (typeof (Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle))
				return new Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper (handle, owns);
			if (type.Equals (typeof (Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle))
				return new Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper (handle, owns);
			return default;
		}
	}
}
namespace Maui.FenmeVel.iOS {
	/// <summary>
	/// NotDetermined is 0, so default(FakeTrackingManagerAuthorizationStatus) and any unassigned
	/// field of this type read as NotDetermined.
	/// </summary>
	[Native]
	public enum FakeTrackingManagerAuthorizationStatus : long {
		NotDetermined = 0,
		Restricted = 1,
		Denied = 2,
		Authorized = 3,
	}

	/// <summary>
	/// Every member has an explicit value, so members may be reordered in source without effect.
	/// Renumbering one, however, changes the number passed to native code.
	/// </summary>
	[Native]
	public enum RCAttributionNetwork : long {
		AppleSearchAds = 0,
		Adjust = 1,
		AppsFlyer = 2,
		Branch = 3,
		Tenjin = 4,
		Facebook = 5,
		MParticle = 6,
		AdServices = 7,
	}

	/// <summary>
	/// FromCacheOnly is 0, so an unset field of this type selects the cache-only member rather than
	/// one that fetches.
	/// </summary>
	[Native]
	public enum RCCacheFetchPolicy : long {
		FromCacheOnly = 0,
		FetchCurrent = 1,
		NotStaleCachedOrFetched = 2,
		CachedOrFetched = 3,
	}

	/// <summary>
	/// Members carry implicit values: Introductory is 0, Promotional 1 and WinBack 2. Unlike the
	/// explicitly numbered enums here, inserting a member before WinBack would shift its number and
	/// change what native code receives.
	/// </summary>
	[Native]
	public enum RCDiscountType : long {
		Introductory,
		Promotional,
		WinBack,
	}

	/// <summary>
	/// Disabled is 0, the value a default instance holds.
	/// </summary>
	[Native]
	public enum RCEntitlementVerificationMode : long {
		Disabled = 0,
		Informational = 1,
		Enforced = 2,
	}

	/// <summary>
	/// Unknown is 0, so a default value reads as Unknown rather than as either eligibility answer.
	/// </summary>
	[Native]
	public enum RCIntroEligibilityStatus : long {
		Unknown = 0,
		Ineligible = 1,
		Eligible = 2,
		NoIntroOfferExists = 3,
	}

	[Native]
	public enum RCLogLevel : long {
		/// <summary>
		/// Verbose is declared first but numbered 4, so numeric order runs Debug 0, Info 1, Warn 2,
		/// Error 3, Verbose 4. A comparison such as level &gt;= Warn therefore also treats Verbose
		/// as matching.
		/// </summary>
		Verbose = 4,
		Debug = 0,
		Info = 1,
		Warn = 2,
		Error = 3,
	}

	[Native]
	public enum RCPackageType : long {
		/// <summary>
		/// Unknown (-2) and Custom (-1) sit below zero, so the fixed lengths start at Lifetime 0,
		/// and a default value is Lifetime, not Unknown. Enum.GetValues sorts by unsigned
		/// magnitude, so these two negative members come after Weekly in its result.
		/// </summary>
		Unknown = -2,
		Custom = -1,
		Lifetime = 0,
		Annual = 1,
		SixMonth = 2,
		ThreeMonth = 3,
		TwoMonth = 4,
		Monthly = 5,
		Weekly = 6,
	}

	/// <summary>
	/// PayAsYouGo is 0, which is what default(RCPaymentMode) holds.
	/// </summary>
	[Native]
	public enum RCPaymentMode : long {
		PayAsYouGo = 0,
		PayUpFront = 1,
		FreeTrial = 2,
	}

	/// <summary>
	/// Normal is 0, so an unset period type reads as Normal.
	/// </summary>
	[Native]
	public enum RCPeriodType : long {
		Normal = 0,
		Intro = 1,
		Trial = 2,
		Prepaid = 3,
	}

	/// <summary>
	/// Unknown is 2, not 0, so a default value reads as Purchased rather than Unknown.
	/// </summary>
	[Native]
	public enum RCPurchaseOwnershipType : long {
		Purchased = 0,
		FamilyShared = 1,
		Unknown = 2,
	}

	/// <summary>
	/// Only two values exist, and a default instance holds RevenueCat (0).
	/// </summary>
	[Native]
	public enum RCPurchasesAreCompletedBy : long {
		RevenueCat = 0,
		MyApp = 1,
	}

	[Native]
	public enum RCPurchasesErrorCode : long {
		/// <summary>
		/// UnknownError is 0, so a default error code reads as UnknownError.
		/// </summary>
		UnknownError = 0,
		PurchaseCancelledError = 1,
		StoreProblemError = 2,
		PurchaseNotAllowedError = 3,
		PurchaseInvalidError = 4,
		ProductNotAvailableForPurchaseError = 5,
		ProductAlreadyPurchasedError = 6,
		ReceiptAlreadyInUseError = 7,
		InvalidReceiptError = 8,
		MissingReceiptFileError = 9,
		NetworkError = 10,
		InvalidCredentialsError = 11,
		UnexpectedBackendResponseError = 12,
		ReceiptInUseByOtherSubscriberError = 13,
		InvalidAppUserIdError = 14,
		OperationAlreadyInProgressForProductError = 15,
		UnknownBackendError = 16,
		InvalidAppleSubscriptionKeyError = 17,
		IneligibleError = 18,
		InsufficientPermissionsError = 19,
		PaymentPendingError = 20,
		InvalidSubscriberAttributesError = 21,
		LogOutAnonymousUserError = 22,
		ConfigurationError = 23,
		UnsupportedError = 24,
		EmptySubscriberAttributesError = 25,
		ProductDiscountMissingIdentifierError = 26,
		/// <summary>
		/// The numbering jumps from 26 to 28, and no member has 27. Casting 27 gives an unnamed
		/// value whose ToString() returns "27", and Enum.IsDefined returns false for it.
		/// </summary>
		ProductDiscountMissingSubscriptionGroupIdentifierError = 28,
		CustomerInfoError = 29,
		SystemInfoError = 30,
		BeginRefundRequestError = 31,
		ProductRequestTimedOut = 32,
		APIEndpointBlocked = 33,
		InvalidPromotionalOfferError = 34,
		OfflineConnectionError = 35,
		FeatureNotAvailableInCustomEntitlementsComputationMode = 36,
		SignatureVerificationFailed = 37,
		FeatureNotSupportedWithStoreKit1 = 38,
		InvalidWebPurchaseToken = 39,
		PurchaseBelongsToOtherUser = 40,
		ExpiredWebPurchaseToken = 41,
		TestStoreSimulatedPurchaseError = 42,
	}

	/// <summary>
	/// UserCancelled is 0, so a default status reads as a cancellation, not as Success or Error.
	/// </summary>
	[Native]
	public enum RCRefundRequestStatus : long {
		UserCancelled = 0,
		Success = 1,
		Error = 2,
	}

	/// <summary>
	/// Numbers 0 through 11 are all named. AppStore (0) is the default, and UnknownStore sits at 5
	/// in the middle of the range rather than at 0.
	/// </summary>
	[Native]
	public enum RCStore : long {
		AppStore = 0,
		MacAppStore = 1,
		PlayStore = 2,
		Stripe = 3,
		Promotional = 4,
		UnknownStore = 5,
		Amazon = 6,
		Billing = 7,
		External = 8,
		Paddle = 9,
		TestStore = 10,
		Galaxy = 11,
	}

	/// <summary>
	/// Numbering starts at 1, so default(RCStoreKitVersion) is 0, which names no member.
	/// Enum.IsDefined returns false for it, and ToString() gives "0".
	/// </summary>
	[Native]
	public enum RCStoreKitVersion : long {
		RCStoreKitVersion1 = 1,
		RCStoreKitVersion2 = 2,
	}

	/// <summary>
	/// BillingIssue is 0 and is what a default instance holds.
	/// </summary>
	[Native]
	public enum RCStoreMessageType : long {
		BillingIssue = 0,
		PriceIncreaseConsent = 1,
		Generic = 2,
		WinBackOffer = 3,
	}

	[Native]
	public enum RCStoreProductCategory : long {
		/// <summary>
		/// Subscription is 0, so an unset category reads as Subscription.
		/// </summary>
		Subscription = 0,
		NonSubscription = 1,
	}

	[Native]
	public enum RCStoreProductType : long {
		/// <summary>
		/// Consumable is 0, so an unset product type reads as Consumable.
		/// </summary>
		Consumable = 0,
		NonConsumable = 1,
		NonRenewableSubscription = 2,
		AutoRenewableSubscription = 3,
	}

	[Native]
	public enum RCSubscriptionPeriodUnit : long {
		/// <summary>
		/// Implicit values run Day 0, Week 1, Month 2, Year 3 in increasing length, so numeric
		/// comparison orders the units by length.
		/// </summary>
		Day,
		Week,
		Month,
		Year,
	}

	[Native]
	public enum RCVerificationResult : long {
		NotRequested = 0,
		Verified = 1,
		/// <summary>
		/// VerifiedOnDevice is 3 but is declared before Failed (2). Native code receives the
		/// number, not the declaration order, and Enum.GetValues returns members sorted by value,
		/// so Failed comes before VerifiedOnDevice there.
		/// </summary>
		VerifiedOnDevice = 3,
		Failed = 2,
	}
}
