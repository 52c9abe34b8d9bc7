/*
 * Lets managed code talk to a native purchases delegate through three optional Objective-C
 * selectors: a callback with updated customer info, a callback offering a promoted product
 * together with a block that starts its purchase, and a read-only price-consent flag. The
 * interface's default members forward to internal static helpers. Those helpers marshal the
 * arguments and send the selector to the implementing object's native handle. The extension class
 * repeats the same sends for callers holding any IRCPurchasesDelegate. In each send, argument
 * handles are read first, then the handler null check runs, then the block is built, and the
 * native message goes last.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	/// <summary>
	/// Registers each optional member with its selector, parameter types and by-ref flags so the
	/// runtime can match native calls to the managed members. The third parameter of the
	/// promoted-product member is proxied by the NID trampoline type, which wraps an incoming
	/// native block as a managed StartPurchaseHandler.
	/// </summary>
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "ReceivedUpdatedCustomerInfo", ParameterType = new Type[] {typeof (Maui.FenmeVel.iOS.RCPurchases), typeof (Maui.FenmeVel.iOS.RCCustomerInfo)}, ParameterByRef = new bool[] {false, false}, Selector = "purchases:receivedUpdatedCustomerInfo:")]
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "ReadyForPromotedProduct", ParameterType = new Type[] {typeof (Maui.FenmeVel.iOS.RCPurchases), typeof (Maui.FenmeVel.iOS.RCStoreProduct), typeof (Maui.FenmeVel.iOS.StartPurchaseHandler)}, ParameterByRef = new bool[] {false, false, false}, ParameterBlockProxy = new Type [] {null, null, typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler)}, Selector = "purchases:readyForPromotedProduct:purchase:")]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "ShouldShowPriceConsent", Selector = "shouldShowPriceConsent", PropertyType = typeof (bool), GetterSelector = "shouldShowPriceConsent", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IRCPurchasesDelegate : INativeObject, IDisposable {

		[OptionalMember]
		[Export ("purchases:receivedUpdatedCustomerInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		void ReceivedUpdatedCustomerInfo (Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCCustomerInfo customerInfo)
		{
			// Forwards to the static helper, which sends the selector back to this object's own
			// native handle.
			_ReceivedUpdatedCustomerInfo (this, purchases, customerInfo);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _ReceivedUpdatedCustomerInfo (IRCPurchasesDelegate This, Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCCustomerInfo customerInfo)
		{
			// Handles are read before the send, with nameof giving the parameter name, so a null
			// argument is reported against that parameter and not passed on as a zero handle.
			var purchases__handle__ = purchases.GetNonNullHandle (nameof (purchases));
			var customerInfo__handle__ = customerInfo.GetNonNullHandle (nameof (customerInfo));
			// Both arguments go as raw handles. No respondsToSelector check is made here, so the
			// receiver must implement this optional selector.
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("purchases:receivedUpdatedCustomerInfo:"), purchases__handle__, customerInfo__handle__);
		}

		[OptionalMember]
		[Export ("purchases:readyForPromotedProduct:purchase:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		void ReadyForPromotedProduct (Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCStoreProduct product, [BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] Maui.FenmeVel.iOS.StartPurchaseHandler startPurchase)
		{
			_ReadyForPromotedProduct (this, purchases, product, startPurchase);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static unsafe void _ReadyForPromotedProduct (IRCPurchasesDelegate This, Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCStoreProduct product, [BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] Maui.FenmeVel.iOS.StartPurchaseHandler startPurchase)
		{
			var purchases__handle__ = purchases.GetNonNullHandle (nameof (purchases));
			var product__handle__ = product.GetNonNullHandle (nameof (product));
			// The handler is a delegate with no handle to validate, so it is checked here before a
			// block is built around it.
			if (startPurchase is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("startPurchase");
			// The SD trampoline wraps the managed delegate in a block literal on the stack. It is
			// valid only during this call, so native code that keeps the handler must copy the
			// block.
			BlockLiteral block_startPurchase = global::ObjCRuntime.Trampolines.SDStartPurchaseHandler.CreateBlock (startPurchase);
			try {
				// Native code receives the address of the stack literal as the block argument.
				BlockLiteral* block_ptr_startPurchase = &block_startPurchase;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("purchases:readyForPromotedProduct:purchase:"), purchases__handle__, product__handle__, (NativeHandle) (IntPtr) block_ptr_startPurchase);
			} finally {
				// Disposing in finally releases the literal's hold on the delegate even when the
				// send throws.
				block_startPurchase.Dispose ();
			}
		}

		// Read-only; the getter forwards to the static helper below.
		[OptionalMember]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		bool ShouldShowPriceConsent {
			[Export ("shouldShowPriceConsent")]
			get {
				return _GetShouldShowPriceConsent (this);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _GetShouldShowPriceConsent (IRCPurchasesDelegate This)
		{
			// The native result comes back as an integer, so any nonzero value maps to true.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("shouldShowPriceConsent")) != 0;
		}

		// Each attribute names a member by exact signature so trimming keeps it and the static
		// helper it calls. Renaming a member or changing a parameter type requires updating the
		// matching string.
		[DynamicDependency ("ReadyForPromotedProduct(Maui.FenmeVel.iOS.RCPurchases,Maui.FenmeVel.iOS.RCStoreProduct,Maui.FenmeVel.iOS.StartPurchaseHandler)")]
		[DynamicDependency ("ReceivedUpdatedCustomerInfo(Maui.FenmeVel.iOS.RCPurchases,Maui.FenmeVel.iOS.RCCustomerInfo)")]
		[DynamicDependency ("ShouldShowPriceConsent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IRCPurchasesDelegate ()
		{
			// nothing to see. This class is here just to ensure that the static methods won't be linked away.
			// see https://github.com/xamarin/xamarin-macios/issues/10505 and https://github.com/xamarin/xamarin-macios/pull/10555/files#r579718353
			GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// Exposes the same three sends as extension methods, with the property read as
	/// GetShouldShowPriceConsent. Each body duplicates the matching static helper, so a marshaling
	/// change must be made in both places.
	/// </summary>
	public static class RCPurchasesDelegate_Extensions {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ReceivedUpdatedCustomerInfo (this Maui.FenmeVel.iOS.IRCPurchasesDelegate This, Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCCustomerInfo customerInfo)
		{
			var purchases__handle__ = purchases.GetNonNullHandle (nameof (purchases));
			var customerInfo__handle__ = customerInfo.GetNonNullHandle (nameof (customerInfo));
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("purchases:receivedUpdatedCustomerInfo:"), purchases__handle__, customerInfo__handle__);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static unsafe void ReadyForPromotedProduct (this Maui.FenmeVel.iOS.IRCPurchasesDelegate This, Maui.FenmeVel.iOS.RCPurchases purchases, Maui.FenmeVel.iOS.RCStoreProduct product, [BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] Maui.FenmeVel.iOS.StartPurchaseHandler startPurchase)
		{
			var purchases__handle__ = purchases.GetNonNullHandle (nameof (purchases));
			var product__handle__ = product.GetNonNullHandle (nameof (product));
			if (startPurchase is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("startPurchase");
			// Same stack-block rule as in the interface helper: valid only during the send, then
			// disposed in finally.
			BlockLiteral block_startPurchase = global::ObjCRuntime.Trampolines.SDStartPurchaseHandler.CreateBlock (startPurchase);
			try {
				BlockLiteral* block_ptr_startPurchase = &block_startPurchase;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("purchases:readyForPromotedProduct:purchase:"), purchases__handle__, product__handle__, (NativeHandle) (IntPtr) block_ptr_startPurchase);
			} finally {
				block_startPurchase.Dispose ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool GetShouldShowPriceConsent (this Maui.FenmeVel.iOS.IRCPurchasesDelegate This)
		{
			// Any nonzero native result reads as true.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("shouldShowPriceConsent")) != 0;
		}

	}
}
