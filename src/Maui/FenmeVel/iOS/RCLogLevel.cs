using System.Diagnostics;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_CLOSED_ENUM (NSInteger, RCLogLevel)
	[Native]
	public enum RCLogLevel : long {
		Verbose = 4,
		Debug = 0,
		Info = 1,
		Warn = 2,
		Error = 3,
	}
}
