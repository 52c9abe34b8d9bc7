using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_CLOSED_ENUM (NSInteger, RCPurchasesErrorCode)
	[Native]
	public enum RCPurchasesErrorCode : long {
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
		TestStoreSimulatedPurchaseError = 42
	}
}
