using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCPaymentMode)
	[Native]
	public enum RCPaymentMode : long {
		PayAsYouGo = 0,
		PayUpFront = 1,
		FreeTrial = 2
	}
}
