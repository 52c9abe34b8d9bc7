using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCEntitlementVerificationMode)
	[Native]
	public enum RCEntitlementVerificationMode : long {
		Disabled = 0,
		Informational = 1,
		Enforced = 2
	}
}
