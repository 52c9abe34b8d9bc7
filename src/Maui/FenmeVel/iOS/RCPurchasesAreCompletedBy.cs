using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCPurchasesAreCompletedBy)
	[Native]
	public enum RCPurchasesAreCompletedBy : long {
		RevenueCat,
		MyApp
	}
}
