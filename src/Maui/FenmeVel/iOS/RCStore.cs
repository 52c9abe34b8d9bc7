using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCStore)
	[Native]
	public enum RCStore : long {
		AppStore = 0,
		MacAppStore = 1,
		PlayStore = 2,
		Stripe = 3,
		Promotional = 4,
		UnknownStore = 5,
		Amazon = 6,
		Billing = 7,
		External = 8,
		Paddle = 9,
		TestStore = 10,
		Galaxy = 11,
	}
}
