using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_ENUM (NSInteger, RCDiscountType)
	[Native]
	public enum RCDiscountType : long {
		Introductory = 0,
		Promotional = 1,
		WinBack = 2,
	}
}
