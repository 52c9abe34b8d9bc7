/*
 * Callback signature carrying a transaction, customer info, an error and a user-cancelled flag.
 */
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Maui.FenmeVel.iOS
{
	public delegate void ReadyForPromotedProductCallbackHandler(RCStoreTransaction transaction, RCCustomerInfo customerInfo, NSError error, bool userCancelled);
}
