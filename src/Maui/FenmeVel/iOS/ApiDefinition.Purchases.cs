using System;
using Foundation;
using ObjCRuntime;
using StoreKit;

namespace Maui.FenmeVel.iOS {

	// @interface RCPurchases : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPurchases {
		// +(RCPurchases * _Nonnull)configureWithConfiguration:(RCConfiguration * _Nonnull)configuration;
		[Static]
		[Export ("configureWithConfiguration:")]
		RCPurchases ConfigureWithConfiguration (RCConfiguration configuration);

		// @property (readonly, nonatomic, strong, class) RCPurchases * _Nonnull sharedPurchases;
		[Static]
		[Export ("sharedPurchases", ArgumentSemantic.Strong)]
		RCPurchases SharedPurchases { get; }

		// @property (readonly, nonatomic, class) BOOL isConfigured;
		[Static]
		[Export ("isConfigured")]
		bool IsConfigured { get; }

		// @property (nonatomic, class) RCLogLevel logLevel;
		[Static]
		[Export ("logLevel")]
		RCLogLevel LogLevel { get; set; }

		// +(void)setLogHandler:(void (^ _Nonnull)(RCLogLevel, NSString * _Nonnull))logHandler;
		[Static]
		[Export ("setLogHandler:")]
		void SetLogHandler (Action<RCLogLevel, NSString> logHandler);

		// +(void)setVerboseLogHandler:(void (^ _Nonnull)(RCLogLevel, NSString * _Nonnull, NSString * _Nullable, NSString * _Nullable, NSUInteger))verboseLogHandler;
		[Static]
		[Export ("setVerboseLogHandler:")]
		void SetVerboseLogHandler (Action<RCLogLevel, NSString, NSString, NSString, nuint> verboseLogHandler);

		// @property (nonatomic, weak) id<RCPurchasesDelegate> _Nullable delegate;
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		IRCPurchasesDelegate Delegate { get; set; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull appUserID;
		[Export ("appUserID")]
		string AppUserID { get; }

		// @property (readonly, nonatomic) BOOL isAnonymous;
		[Export ("isAnonymous")]
		bool IsAnonymous { get; }

		// @property (readonly, nonatomic, strong) RCAttribution * _Nonnull attribution;
		[Export ("attribution", ArgumentSemantic.Strong)]
		RCAttribution Attribution { get; }

		// @property (readonly, nonatomic, strong) RCAdTracker * _Nonnull adTracker;
		[Export ("adTracker", ArgumentSemantic.Strong)]
		RCAdTracker AdTracker { get; }

		// -(void)getCustomerInfoWithCompletion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, NSError * _Nullable))completion;
		[Export ("getCustomerInfoWithCompletion:")]
		void GetCustomerInfo (Action<RCCustomerInfo, NSError> completion);

		// -(void)getCustomerInfoWithFetchPolicy:(RCCacheFetchPolicy)fetchPolicy completion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, NSError * _Nullable))completion;
		[Export ("getCustomerInfoWithFetchPolicy:completion:")]
		void GetCustomerInfo (RCCacheFetchPolicy fetchPolicy, Action<RCCustomerInfo, NSError> completion);

		// -(void)getOfferingsWithCompletion:(void (^ _Nonnull)(RCOfferings * _Nullable, NSError * _Nullable))completion;
		[Export ("getOfferingsWithCompletion:")]
		void GetOfferings (Action<RCOfferings, NSError> completion);

		// -(void)getProductsWithIdentifiers:(NSArray<NSString *> * _Nonnull)productIdentifiers completion:(void (^ _Nonnull)(NSArray<RCStoreProduct *> * _Nonnull))completion;
		[Export ("getProductsWithIdentifiers:completion:")]
		void GetProducts (string[] productIdentifiers, Action<NSArray<RCStoreProduct>> completion);

		// -(void)purchaseProduct:(RCStoreProduct * _Nonnull)product withCompletion:(void (^ _Nonnull)(RCStoreTransaction * _Nullable, RCCustomerInfo * _Nullable, NSError * _Nullable, BOOL))completion;
		[Export ("purchaseProduct:withCompletion:")]
		void PurchaseProduct (RCStoreProduct product, Action<RCStoreTransaction, RCCustomerInfo, NSError, bool> completion);

		// -(void)purchasePackage:(RCPackage * _Nonnull)package withCompletion:(void (^ _Nonnull)(RCStoreTransaction * _Nullable, RCCustomerInfo * _Nullable, NSError * _Nullable, BOOL))completion;
		[Export ("purchasePackage:withCompletion:")]
		void PurchasePackage (RCPackage package, Action<RCStoreTransaction, RCCustomerInfo, NSError, bool> completion);

		// -(void)purchaseWithParams:(RCPurchaseParams * _Nonnull)params completion:(void (^ _Nonnull)(RCStoreTransaction * _Nullable, RCCustomerInfo * _Nullable, NSError * _Nullable, BOOL))completion;
		[Export ("purchaseWithParams:completion:")]
		void PurchaseWithParams (RCPurchaseParams purchaseParams, Action<RCStoreTransaction, RCCustomerInfo, NSError, bool> completion);

		// -(void)restorePurchasesWithCompletion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, NSError * _Nullable))completion;
		[Export ("restorePurchasesWithCompletion:")]
		void RestorePurchases (Action<RCCustomerInfo, NSError> completion);

		// -(void)syncPurchasesWithCompletion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, NSError * _Nullable))completion;
		[Export ("syncPurchasesWithCompletion:")]
		void SyncPurchases (Action<RCCustomerInfo, NSError> completion);

		// -(void)logIn:(NSString * _Nonnull)appUserID completion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, BOOL, NSError * _Nullable))completion;
		[Export ("logIn:completion:")]
		void LogIn (string appUserID, Action<RCCustomerInfo, bool, NSError> completion);

		// -(void)logOutWithCompletion:(void (^ _Nonnull)(RCCustomerInfo * _Nullable, NSError * _Nullable))completion;
		[Export ("logOutWithCompletion:")]
		void LogOut (Action<RCCustomerInfo, NSError> completion);

		// -(void)checkTrialOrIntroDiscountEligibility:(NSArray<NSString *> * _Nonnull)productIdentifiers completion:(void (^ _Nonnull)(NSDictionary<NSString *, RCIntroEligibility *> * _Nonnull))completion;
		[Export ("checkTrialOrIntroDiscountEligibility:completion:")]
		void CheckTrialOrIntroDiscountEligibility (string[] productIdentifiers, Action<NSDictionary<NSString, RCIntroEligibility>> completion);

		// -(void)checkTrialOrIntroDiscountEligibilityForProduct:(RCStoreProduct * _Nonnull)product completion:(void (^ _Nonnull)(RCIntroEligibilityStatus))completion;
		[Export ("checkTrialOrIntroDiscountEligibilityForProduct:completion:")]
		void CheckTrialOrIntroDiscountEligibility (RCStoreProduct product, Action<RCIntroEligibilityStatus> completion);

		// -(void)eligiblePromotionalOffersForProduct:(RCStoreProduct * _Nonnull)product completion:(void (^ _Nonnull)(NSArray<RCPromotionalOffer *> * _Nonnull))completion;
		[Export ("eligiblePromotionalOffersForProduct:completion:")]
		void EligiblePromotionalOffers (RCStoreProduct product, Action<NSArray<RCPromotionalOffer>> completion);

		// -(void)getPromotionalOfferForProductDiscount:(RCStoreProductDiscount * _Nonnull)discount withProduct:(RCStoreProduct * _Nonnull)product withCompletion:(void (^ _Nonnull)(RCPromotionalOffer * _Nullable, NSError * _Nullable))completion;
		[Export ("getPromotionalOfferForProductDiscount:withProduct:withCompletion:")]
		void GetPromotionalOffer (RCStoreProductDiscount discount, RCStoreProduct product, Action<RCPromotionalOffer, NSError> completion);

		// -(void)paymentDiscountForProductDiscount:(SKProductDiscount * _Nonnull)discount product:(SKProduct * _Nonnull)product completion:(void (^ _Nonnull)(SKPaymentDiscount * _Nullable, NSError * _Nullable))completion;
		[Export ("paymentDiscountForProductDiscount:product:completion:")]
		void PaymentDiscount (SKProductDiscount discount, SKProduct product, Action<SKPaymentDiscount, NSError> completion);

		// -(void)eligibleWinBackOffersForProduct:(RCStoreProduct * _Nonnull)product completion:(void (^ _Nonnull)(NSArray<RCWinBackOffer *> * _Nullable, NSError * _Nullable))completion;
		[Export ("eligibleWinBackOffersForProduct:completion:")]
		void EligibleWinBackOffers (RCStoreProduct product, Action<NSArray<RCWinBackOffer>, NSError> completion);

		// -(void)beginRefundRequestForProduct:(NSString * _Nonnull)productID completion:(void (^ _Nonnull)(RCRefundRequestStatus, NSError * _Nullable))completion;
		[Export ("beginRefundRequestForProduct:completion:")]
		void BeginRefundRequest (string productID, Action<RCRefundRequestStatus, NSError> completion);

		// -(void)getStorefrontWithCompletion:(void (^ _Nonnull)(RCStorefront * _Nullable))completion;
		[Export ("getStorefrontWithCompletion:")]
		void GetStorefront (Action<RCStorefront> completion);

		// -(void)getVirtualCurrenciesWithCompletion:(void (^ _Nonnull)(RCVirtualCurrencies * _Nullable, NSError * _Nullable))completion;
		[Export ("getVirtualCurrenciesWithCompletion:")]
		void GetVirtualCurrencies (Action<RCVirtualCurrencies, NSError> completion);

		// -(void)showStoreMessagesWithCompletion:(void (^ _Nonnull)(void))completion;
		[Export ("showStoreMessagesWithCompletion:")]
		void ShowStoreMessages (Action completion);

		// -(void)showManageSubscriptionsWithCompletion:(void (^ _Nonnull)(NSError * _Nullable))completion;
		[Export ("showManageSubscriptionsWithCompletion:")]
		void ShowManageSubscriptions (Action<NSError> completion);

		// -(void)trackCustomPaywallImpression:(RCCustomPaywallImpressionParams * _Nonnull)params;
		[Export ("trackCustomPaywallImpression:")]
		void TrackCustomPaywallImpression (RCCustomPaywallImpressionParams impressionParams);
	}

	// @interface RCOfferings : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCOfferings {
		// @property (readonly, nonatomic, strong) RCOffering * _Nullable current;
		[NullAllowed, Export ("current", ArgumentSemantic.Strong)]
		RCOffering Current { get; }

		// @property (readonly, nonatomic, copy) NSDictionary<NSString *, RCOffering *> * _Nonnull all;
		[Export ("all", ArgumentSemantic.Copy)]
		NSDictionary<NSString, RCOffering> All { get; }

		// -(RCOffering * _Nullable)objectForKeyedSubscript:(NSString * _Nonnull)key;
		[Export ("objectForKeyedSubscript:")]
		[return: NullAllowed]
		RCOffering ObjectForKeyedSubscript (string key);
	}

	// @interface RCOffering : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCOffering {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull identifier;
		[Export ("identifier")]
		string Identifier { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull serverDescription;
		[Export ("serverDescription")]
		string ServerDescription { get; }

		// @property (readonly, nonatomic, copy) NSArray<RCPackage *> * _Nonnull availablePackages;
		[Export ("availablePackages", ArgumentSemantic.Copy)]
		RCPackage[] AvailablePackages { get; }
	}

	// @interface RCPackage : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPackage {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull identifier;
		[Export ("identifier")]
		string Identifier { get; }

		// @property (readonly, nonatomic) enum RCPackageType packageType;
		[Export ("packageType")]
		RCPackageType PackageType { get; }

		// @property (readonly, nonatomic, strong) RCStoreProduct * _Nonnull storeProduct;
		[Export ("storeProduct", ArgumentSemantic.Strong)]
		RCStoreProduct StoreProduct { get; }

		// @property (readonly, nonatomic, strong) RCPresentedOfferingContext * _Nonnull presentedOfferingContext;
		[Export ("presentedOfferingContext", ArgumentSemantic.Strong)]
		RCPresentedOfferingContext PresentedOfferingContext { get; }
	}

	// @interface RCPresentedOfferingContext : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPresentedOfferingContext {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull offeringIdentifier;
		[Export ("offeringIdentifier")]
		string OfferingIdentifier { get; }
	}

	// @interface RCStoreTransaction : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCStoreTransaction {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull productIdentifier;
		[Export ("productIdentifier")]
		string ProductIdentifier { get; }

		// @property (readonly, nonatomic, copy) NSDate * _Nonnull purchaseDate;
		[Export ("purchaseDate", ArgumentSemantic.Copy)]
		NSDate PurchaseDate { get; }

		// @property (readonly, nonatomic) NSInteger quantity;
		[Export ("quantity")]
		nint Quantity { get; }
	}

	// @interface RCNonSubscriptionTransaction : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCNonSubscriptionTransaction {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull productIdentifier;
		[Export ("productIdentifier")]
		string ProductIdentifier { get; }
	}

	// @interface RCEntitlementInfo : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCEntitlementInfo {
		// @property (readonly, nonatomic) BOOL isActive;
		[Export ("isActive")]
		bool IsActive { get; }

		// @property (readonly, nonatomic, copy) NSDate * _Nullable latestPurchaseDate;
		[NullAllowed, Export ("latestPurchaseDate", ArgumentSemantic.Copy)]
		NSDate LatestPurchaseDate { get; }

		// @property (readonly, nonatomic, copy) NSDate * _Nullable expirationDate;
		[NullAllowed, Export ("expirationDate", ArgumentSemantic.Copy)]
		NSDate ExpirationDate { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull productIdentifier;
		[Export ("productIdentifier")]
		string ProductIdentifier { get; }
	}

	// @interface RCStoreProductDiscount : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCStoreProductDiscount {
		// @property (readonly, nonatomic, copy) NSString * _Nullable offerIdentifier;
		[NullAllowed, Export ("offerIdentifier")]
		string OfferIdentifier { get; }

		// @property (readonly, nonatomic) enum RCPaymentMode paymentMode;
		[Export ("paymentMode")]
		RCPaymentMode PaymentMode { get; }

		// @property (readonly, nonatomic) NSInteger numberOfPeriods;
		[Export ("numberOfPeriods")]
		nint NumberOfPeriods { get; }

		// @property (readonly, nonatomic) enum RCDiscountType type;
		[Export ("type")]
		RCDiscountType Type { get; }

		// @property (readonly, nonatomic, strong) SKProductDiscount * _Nonnull sk1Discount;
		[Export ("sk1Discount", ArgumentSemantic.Strong)]
		SKProductDiscount Sk1Discount { get; }
	}

	// @interface RCPromotionalOffer : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPromotionalOffer {
		// @property (readonly, nonatomic, strong) RCStoreProductDiscount * _Nonnull discount;
		[Export ("discount", ArgumentSemantic.Strong)]
		RCStoreProductDiscount Discount { get; }

		// @property (readonly, nonatomic, strong) RCPromotionalOfferSignedData * _Nonnull signedData;
		[Export ("signedData", ArgumentSemantic.Strong)]
		RCPromotionalOfferSignedData SignedData { get; }
	}

	// @interface RCPromotionalOfferSignedData : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPromotionalOfferSignedData {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull identifier;
		[Export ("identifier")]
		string Identifier { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull signature;
		[Export ("signature")]
		string Signature { get; }
	}

	// @interface RCPurchaseParams : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPurchaseParams {
	}

	// @interface RCPurchaseParamsBuilder : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPurchaseParamsBuilder {
		// -(instancetype _Nonnull)initWithPackage:(RCPackage * _Nonnull)package;
		[Export ("initWithPackage:")]
		NativeHandle Constructor (RCPackage package);

		// -(instancetype _Nonnull)initWithProduct:(RCStoreProduct * _Nonnull)product;
		[Export ("initWithProduct:")]
		NativeHandle Constructor (RCStoreProduct product);

		// -(RCPurchaseParamsBuilder * _Nonnull)withPromotionalOffer:(RCPromotionalOffer * _Nonnull)promotionalOffer;
		[Export ("withPromotionalOffer:")]
		RCPurchaseParamsBuilder WithPromotionalOffer (RCPromotionalOffer promotionalOffer);

		// -(RCPurchaseParamsBuilder * _Nonnull)withWinBackOffer:(RCWinBackOffer * _Nonnull)winBackOffer;
		[Export ("withWinBackOffer:")]
		RCPurchaseParamsBuilder WithWinBackOffer (RCWinBackOffer winBackOffer);

		// -(RCPurchaseParams * _Nonnull)build;
		[Export ("build")]
		RCPurchaseParams Build { get; }
	}

	// @interface RCProductPaidPrice : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCProductPaidPrice {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull currency;
		[Export ("currency")]
		string Currency { get; }

		// @property (readonly, nonatomic) double amount;
		[Export ("amount")]
		double Amount { get; }
	}

	// @interface RCPlatformInfo : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCPlatformInfo {
		// -(instancetype _Nonnull)initWithFlavor:(NSString * _Nonnull)flavor version:(NSString * _Nonnull)version;
		[Export ("initWithFlavor:version:")]
		NativeHandle Constructor (string flavor, string version);
	}

	// @interface RCDangerousSettings : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCDangerousSettings {
		// -(instancetype _Nonnull)initWithAutoSyncPurchases:(BOOL)autoSyncPurchases;
		[Export ("initWithAutoSyncPurchases:")]
		NativeHandle Constructor (bool autoSyncPurchases);
	}

	// @interface RCAttribution : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAttribution {
		// -(void)setAttributes:(NSDictionary<NSString *, NSString *> * _Nonnull)attributes;
		[Export ("setAttributes:")]
		void SetAttributes (NSDictionary<NSString, NSString> attributes);

		// -(void)setEmail:(NSString * _Nullable)email;
		[Export ("setEmail:")]
		void SetEmail ([NullAllowed] string email);
	}

	// @interface RCMediatorName : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCMediatorName {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull rawValue;
		[Export ("rawValue")]
		string RawValue { get; }

		// @property (readonly, nonatomic, strong, class) RCMediatorName * _Nonnull adMob;
		[Static]
		[Export ("adMob", ArgumentSemantic.Strong)]
		RCMediatorName AdMob { get; }

		// @property (readonly, nonatomic, strong, class) RCMediatorName * _Nonnull appLovin;
		[Static]
		[Export ("appLovin", ArgumentSemantic.Strong)]
		RCMediatorName AppLovin { get; }
	}

	// @interface RCAdFormat : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdFormat {
		// @property (readonly, nonatomic, copy) NSString * _Nonnull rawValue;
		[Export ("rawValue")]
		string RawValue { get; }

		// @property (readonly, nonatomic, strong, class) RCAdFormat * _Nonnull banner;
		[Static]
		[Export ("banner", ArgumentSemantic.Strong)]
		RCAdFormat Banner { get; }

		// @property (readonly, nonatomic, strong, class) RCAdFormat * _Nonnull interstitial;
		[Static]
		[Export ("interstitial", ArgumentSemantic.Strong)]
		RCAdFormat Interstitial { get; }

		// @property (readonly, nonatomic, strong, class) RCAdFormat * _Nonnull rewarded;
		[Static]
		[Export ("rewarded", ArgumentSemantic.Strong)]
		RCAdFormat Rewarded { get; }

		// @property (readonly, nonatomic, strong, class) RCAdFormat * _Nonnull other;
		[Static]
		[Export ("other", ArgumentSemantic.Strong)]
		RCAdFormat Other { get; }
	}

	// @interface RCAdDisplayed : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdDisplayed {
		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId;
		[Export ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:")]
		NativeHandle Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, string adUnitId, string impressionId);
	}

	// @interface RCAdLoaded : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdLoaded {
		// -(instancetype _Nonnull)initWithNetworkName:(NSString * _Nonnull)networkName mediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat adUnitId:(NSString * _Nonnull)adUnitId impressionId:(NSString * _Nonnull)impressionId;
		[Export ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:")]
		NativeHandle Constructor ([NullAllowed] string networkName, RCMediatorName mediatorName, RCAdFormat adFormat, string adUnitId, string impressionId);
	}

	// @interface RCAdFailedToLoad : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface RCAdFailedToLoad {
		// -(instancetype _Nonnull)initWithMediatorName:(RCMediatorName _Nonnull)mediatorName adFormat:(RCAdFormat _Nonnull)adFormat adUnitId:(NSString * _Nonnull)adUnitId mediatorErrorCode:(NSNumber * _Nullable)mediatorErrorCode;
		[Export ("initWithMediatorName:adFormat:adUnitId:mediatorErrorCode:")]
		NativeHandle Constructor (RCMediatorName mediatorName, RCAdFormat adFormat, string adUnitId, [NullAllowed] NSNumber mediatorErrorCode);
	}
}
