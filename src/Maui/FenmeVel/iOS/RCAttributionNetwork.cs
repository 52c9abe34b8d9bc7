using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCAttributionNetwork)
	[Native]
	public enum RCAttributionNetwork : long {
		AppleSearchAds = 0,
		Adjust = 1,
		AppsFlyer = 2,
		Branch = 3,
		Tenjin = 4,
		Facebook = 5,
		MParticle = 6,
		AdServices = 7
	}
}
