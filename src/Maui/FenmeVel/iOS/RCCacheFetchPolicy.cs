using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// typedef NS_ENUM (NSInteger, RCCacheFetchPolicy)
	[Native]
	public enum RCCacheFetchPolicy : long {
		FromCacheOnly,
		FetchCurrent,
		NotStaleCachedOrFetched,
		CachedOrFetched
	}
}
