namespace ObjCRuntime {
	public sealed partial class __Registrar__ : IManagedRegistrar {
		public __Registrar__ ()
		{
		}

		nint IManagedRegistrar.LookupUnmanagedFunction (string symbol, int id)
		{
			return LookupUnmanagedFunctionImpl (symbol, id);
		}

		System.RuntimeTypeHandle IManagedRegistrar.LookupType (uint id)
		{
			switch (id) {
			case 0: return typeof (global::Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle; /* IPurchasesOrchestratorDelegate */
			case 1: return typeof (global::Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle; /* RCAdDisplayed */
			case 2: return typeof (global::Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle; /* RCAdFailedToLoad */
			case 3: return typeof (global::Maui.FenmeVel.iOS.RCAdFormat).TypeHandle; /* RCAdFormat */
			case 4: return typeof (global::Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle; /* RCAdLoaded */
			case 5: return typeof (global::Maui.FenmeVel.iOS.RCAdOpened).TypeHandle; /* RCAdOpened */
			case 6: return typeof (global::Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle; /* RCAdRevenue */
			case 7: return typeof (global::Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle; /* RCAdRevenuePrecision */
			case 8: return typeof (global::Maui.FenmeVel.iOS.RCAdTracker).TypeHandle; /* RCAdTracker */
			case 9: return typeof (global::Maui.FenmeVel.iOS.RCAttribution).TypeHandle; /* RCAttribution */
			case 10: return typeof (global::Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle; /* RCBillingPlanType */
			case 11: return typeof (global::Maui.FenmeVel.iOS.RCConfiguration).TypeHandle; /* RCConfiguration */
			case 12: return typeof (global::Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle; /* RCConfigurationBuilder */
			case 13: return typeof (global::Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle; /* RCCustomerInfo */
			case 14: return typeof (global::Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle; /* RCCustomPaywallImpressionParams */
			case 15: return typeof (global::Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle; /* RCDangerousSettings */
			case 16: return typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle; /* RCEntitlementInfo */
			case 17: return typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle; /* RCEntitlementInfos */
			case 18: return typeof (global::Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle; /* RCInstallmentsInfo */
			case 19: return typeof (global::Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle; /* RCIntroEligibility */
			case 20: return typeof (global::Maui.FenmeVel.iOS.RCMediatorName).TypeHandle; /* RCMediatorName */
			case 21: return typeof (global::Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle; /* RCNonSubscriptionTransaction */
			case 22: return typeof (global::Maui.FenmeVel.iOS.RCOffering).TypeHandle; /* RCOffering */
			case 23: return typeof (global::Maui.FenmeVel.iOS.RCOfferings).TypeHandle; /* RCOfferings */
			case 24: return typeof (global::Maui.FenmeVel.iOS.RCPackage).TypeHandle; /* RCPackage */
			case 25: return typeof (global::Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle; /* RCPlatformInfo */
			case 26: return typeof (global::Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle; /* RCPresentedOfferingContext */
			case 27: return typeof (global::Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle; /* RCProductPaidPrice */
			case 28: return typeof (global::Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle; /* RCPromotionalOffer */
			case 29: return typeof (global::Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle; /* RCPromotionalOfferSignedData */
			case 30: return typeof (global::Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle; /* RCPurchaseParams */
			case 31: return typeof (global::Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle; /* RCPurchaseParamsBuilder */
			case 32: return typeof (global::Maui.FenmeVel.iOS.RCPurchases).TypeHandle; /* RCPurchases */
			case 33: return typeof (global::Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle; /* IRCPurchasesDelegate */
			case 34: return typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle; /* RCPurchasesDelegate */
			case 35: return typeof (global::Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle; /* RCPurchasesDiagnostics */
			case 36: return typeof (global::Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle; /* RCRevocationReason */
			case 37: return typeof (global::Maui.FenmeVel.iOS.RCStorefront).TypeHandle; /* RCStorefront */
			case 38: return typeof (global::Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle; /* RCStoreProduct */
			case 39: return typeof (global::Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle; /* RCStoreProductDiscount */
			case 40: return typeof (global::Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle; /* RCStoreTransaction */
			case 41: return typeof (global::Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle; /* RCSubscriptionInfo */
			case 42: return typeof (global::Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle; /* RCSubscriptionPeriod */
			case 43: return typeof (global::Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle; /* RCTargetingContext */
			case 44: return typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle; /* RCVirtualCurrencies */
			case 45: return typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle; /* RCVirtualCurrency */
			case 46: return typeof (global::Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle; /* RCWebPurchaseRedemption */
			case 47: return typeof (global::Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle; /* RCWinBackOffer */
			case 48: return typeof (global::Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle; /* PurchasesOrchestratorDelegateWrapper */
			case 49: return typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle; /* RCPurchasesDelegateWrapper */
			default: return new System.RuntimeTypeHandle ();
			}
		}

		uint IManagedRegistrar.LookupTypeId (System.RuntimeTypeHandle handle)
		{
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle))
				return 0; /* Maui.RevenueCat.iOS.IPurchasesOrchestratorDelegate */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle))
				return 1; /* Maui.RevenueCat.iOS.RCAdDisplayed */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle))
				return 2; /* Maui.RevenueCat.iOS.RCAdFailedToLoad */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdFormat).TypeHandle))
				return 3; /* Maui.RevenueCat.iOS.RCAdFormat */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle))
				return 4; /* Maui.RevenueCat.iOS.RCAdLoaded */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdOpened).TypeHandle))
				return 5; /* Maui.RevenueCat.iOS.RCAdOpened */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle))
				return 6; /* Maui.RevenueCat.iOS.RCAdRevenue */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle))
				return 7; /* Maui.RevenueCat.iOS.RCAdRevenuePrecision */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdTracker).TypeHandle))
				return 8; /* Maui.RevenueCat.iOS.RCAdTracker */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAttribution).TypeHandle))
				return 9; /* Maui.RevenueCat.iOS.RCAttribution */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle))
				return 10; /* Maui.RevenueCat.iOS.RCBillingPlanType */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCConfiguration).TypeHandle))
				return 11; /* Maui.RevenueCat.iOS.RCConfiguration */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle))
				return 12; /* Maui.RevenueCat.iOS.RCConfigurationBuilder */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle))
				return 13; /* Maui.RevenueCat.iOS.RCCustomerInfo */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle))
				return 14; /* Maui.RevenueCat.iOS.RCCustomPaywallImpressionParams */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle))
				return 15; /* Maui.RevenueCat.iOS.RCDangerousSettings */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle))
				return 16; /* Maui.RevenueCat.iOS.RCEntitlementInfo */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle))
				return 17; /* Maui.RevenueCat.iOS.RCEntitlementInfos */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle))
				return 18; /* Maui.RevenueCat.iOS.RCInstallmentsInfo */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle))
				return 19; /* Maui.RevenueCat.iOS.RCIntroEligibility */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCMediatorName).TypeHandle))
				return 20; /* Maui.RevenueCat.iOS.RCMediatorName */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle))
				return 21; /* Maui.RevenueCat.iOS.RCNonSubscriptionTransaction */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCOffering).TypeHandle))
				return 22; /* Maui.RevenueCat.iOS.RCOffering */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCOfferings).TypeHandle))
				return 23; /* Maui.RevenueCat.iOS.RCOfferings */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPackage).TypeHandle))
				return 24; /* Maui.RevenueCat.iOS.RCPackage */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle))
				return 25; /* Maui.RevenueCat.iOS.RCPlatformInfo */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle))
				return 26; /* Maui.RevenueCat.iOS.RCPresentedOfferingContext */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle))
				return 27; /* Maui.RevenueCat.iOS.RCProductPaidPrice */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle))
				return 28; /* Maui.RevenueCat.iOS.RCPromotionalOffer */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle))
				return 29; /* Maui.RevenueCat.iOS.RCPromotionalOfferSignedData */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle))
				return 30; /* Maui.RevenueCat.iOS.RCPurchaseParams */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle))
				return 31; /* Maui.RevenueCat.iOS.RCPurchaseParamsBuilder */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchases).TypeHandle))
				return 32; /* Maui.RevenueCat.iOS.RCPurchases */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle))
				return 33; /* Maui.RevenueCat.iOS.IRCPurchasesDelegate */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle))
				return 34; /* Maui.RevenueCat.iOS.RCPurchasesDelegate */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle))
				return 35; /* Maui.RevenueCat.iOS.RCPurchasesDiagnostics */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle))
				return 36; /* Maui.RevenueCat.iOS.RCRevocationReason */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStorefront).TypeHandle))
				return 37; /* Maui.RevenueCat.iOS.RCStorefront */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle))
				return 38; /* Maui.RevenueCat.iOS.RCStoreProduct */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle))
				return 39; /* Maui.RevenueCat.iOS.RCStoreProductDiscount */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle))
				return 40; /* Maui.RevenueCat.iOS.RCStoreTransaction */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle))
				return 41; /* Maui.RevenueCat.iOS.RCSubscriptionInfo */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle))
				return 42; /* Maui.RevenueCat.iOS.RCSubscriptionPeriod */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle))
				return 43; /* Maui.RevenueCat.iOS.RCTargetingContext */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle))
				return 44; /* Maui.RevenueCat.iOS.RCVirtualCurrencies */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle))
				return 45; /* Maui.RevenueCat.iOS.RCVirtualCurrency */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle))
				return 46; /* Maui.RevenueCat.iOS.RCWebPurchaseRedemption */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle))
				return 47; /* Maui.RevenueCat.iOS.RCWinBackOffer */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle))
				return 48; /* Maui.RevenueCat.iOS.PurchasesOrchestratorDelegateWrapper */
			if (handle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle))
				return 49; /* Maui.RevenueCat.iOS.RCPurchasesDelegateWrapper */
			return uint.MaxValue;
		}

		void IManagedRegistrar.RegisterWrapperTypes (System.Collections.Generic.Dictionary<System.RuntimeTypeHandle, System.RuntimeTypeHandle> type)
		{
			type.Add (typeof (global::Maui.FenmeVel.iOS.IPurchasesOrchestratorDelegate).TypeHandle, typeof (global::Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle);
			type.Add (typeof (global::Maui.FenmeVel.iOS.IRCPurchasesDelegate).TypeHandle, typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle);
		}

		INativeObject IManagedRegistrar.ConstructNSObject (System.RuntimeTypeHandle typeHandle, NativeHandle nativeHandle)
		{
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdDisplayed).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdDisplayed (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdFailedToLoad).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdFailedToLoad (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdFormat).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdFormat (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdLoaded).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdLoaded (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdOpened).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdOpened (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdRevenue).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdRevenue (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdRevenuePrecision).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdRevenuePrecision (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAdTracker).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAdTracker (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCAttribution).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCAttribution (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCBillingPlanType).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCBillingPlanType (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCConfiguration).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCConfiguration (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCConfigurationBuilder).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCConfigurationBuilder (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCCustomerInfo).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCCustomerInfo (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCCustomPaywallImpressionParams (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCDangerousSettings).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCDangerousSettings (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfo).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCEntitlementInfo (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCEntitlementInfos).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCEntitlementInfos (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCInstallmentsInfo).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCInstallmentsInfo (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCIntroEligibility).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCIntroEligibility (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCMediatorName).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCMediatorName (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCNonSubscriptionTransaction).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCNonSubscriptionTransaction (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCOffering).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCOffering (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCOfferings).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCOfferings (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPackage).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPackage (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPlatformInfo).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPlatformInfo (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPresentedOfferingContext).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPresentedOfferingContext (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCProductPaidPrice).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCProductPaidPrice (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPromotionalOffer).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPromotionalOffer (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPromotionalOfferSignedData).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPromotionalOfferSignedData (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchaseParams).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchaseParams (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchaseParamsBuilder).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchaseParamsBuilder (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchases).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchases (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDiagnostics).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchasesDiagnostics (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCRevocationReason).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCRevocationReason (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStorefront).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCStorefront (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreProduct).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCStoreProduct (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreProductDiscount).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCStoreProductDiscount (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCStoreTransaction).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCStoreTransaction (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCSubscriptionInfo).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCSubscriptionInfo (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCSubscriptionPeriod).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCSubscriptionPeriod (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCTargetingContext).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCTargetingContext (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrencies).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCVirtualCurrencies (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCVirtualCurrency).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCVirtualCurrency (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCWebPurchaseRedemption).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCWebPurchaseRedemption (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCWinBackOffer).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCWinBackOffer (nativeHandle);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegate).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchasesDelegate (nativeHandle);
			return null;
		}

		INativeObject IManagedRegistrar.ConstructINativeObject (System.RuntimeTypeHandle typeHandle, NativeHandle nativeHandle, bool owns)
		{
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper).TypeHandle))
				return new global::Maui.FenmeVel.iOS.PurchasesOrchestratorDelegateWrapper (nativeHandle, owns);
			if (typeHandle.Equals (typeof (global::Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper).TypeHandle))
				return new global::Maui.FenmeVel.iOS.RCPurchasesDelegateWrapper (nativeHandle, owns);
			return null;
		}
	}
}
