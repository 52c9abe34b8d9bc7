using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	// NS_ENUM (NSInteger, RCPurchaseOwnershipType)
	[Native]
	public enum RCPurchaseOwnershipType : long {
		Purchased = 0,
		FamilyShared = 1,
		Unknown = 2
	}
}
