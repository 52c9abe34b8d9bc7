using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_ENUM (NSInteger, FakeTrackingManagerAuthorizationStatus)
	[Native]
	public enum FakeTrackingManagerAuthorizationStatus : long {
		NotDetermined = 0,
		Restricted = 1,
		Denied = 2,
		Authorized = 3,
	}
}
