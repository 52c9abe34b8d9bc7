using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_ENUM (NSInteger, RCIntroEligibilityStatus)
	[Native]
	public enum RCIntroEligibilityStatus : long {
		Unknown = 0,
		Ineligible = 1,
		Eligible = 2,
		NoIntroOfferExists = 3,
	}
}
