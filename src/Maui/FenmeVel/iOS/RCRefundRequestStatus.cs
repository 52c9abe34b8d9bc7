using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_ENUM (NSInteger, RCRefundRequestStatus)
	[Native]
	public enum RCRefundRequestStatus : long {
		UserCancelled = 0,
		Success = 1,
		Error = 2,
	}
}
