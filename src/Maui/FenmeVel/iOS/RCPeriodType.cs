using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCPeriodType)
	[Native]
	public enum RCPeriodType : long {
		Normal = 0,
		Intro = 1,
		Trial = 2,
		Prepaid = 3
	}
}
