using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace Maui.FenmeVel.iOS {
	// typedef void (^StartPurchaseHandler)(StartPurchaseCallbackHandler _Nonnull);
	public delegate void StartPurchaseHandler ([BlockCallback] StartPurchaseCallbackHandler callback);

	// typedef void (^StartPurchaseCallbackHandler)(RCStoreTransaction * _Nullable, RCCustomerInfo * _Nullable, NSError * _Nullable, BOOL);
	public delegate void StartPurchaseCallbackHandler (RCStoreTransaction arg1, RCCustomerInfo arg2, NSError arg3, bool arg4);
}
