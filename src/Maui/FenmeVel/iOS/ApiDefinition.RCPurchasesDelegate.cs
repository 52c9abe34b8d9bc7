/*
 * Exposes an Objective-C purchases delegate protocol as an NSObject subclass, so managed code can
 * override its exported selectors and receive callbacks for promoted products, updated customer
 * info and the price-consent query. Every member in this base class throws, so subclasses must
 * override what they handle and must not call base. Each constructor clears IsDirectBinding,
 * marking instances as managed subclasses.
 */
using ObjCRuntime;
using Foundation;
using System.ComponentModel;

namespace Maui.FenmeVel.iOS
{
	// @protocol RCPurchasesDelegate
	[Protocol, Model]
	[Register ("ApiDefinitions__Maui_RevenueCat_iOS_RCPurchasesDelegate", false)]
	public class RCPurchasesDelegate : NSObject, IRCPurchasesDelegate {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public RCPurchasesDelegate ()
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			// Runs the superclass's init through objc_msgSendSuper and binds the returned native
			// pointer as this object's handle.
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected RCPurchasesDelegate (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal RCPurchasesDelegate (NativeHandle handle)
			: base (handle)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("purchases:readyForPromotedProduct:purchase:")]
		public virtual void ReadyForPromotedProduct (RCPurchases purchases, RCStoreProduct product, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] StartPurchaseHandler startPurchase)
		{
			// Native code passes the promoted product and a block that starts its purchase; an
			// override must not call this base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("purchases:receivedUpdatedCustomerInfo:")]
		public virtual void ReceivedUpdatedCustomerInfo (RCPurchases purchases, RCCustomerInfo customerInfo)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldShowPriceConsent {
			[Export ("shouldShowPriceConsent")]
			get {
				// Reading this value without an override throws.
				throw new ModelNotImplementedException ();
			}
		}
	}
}
