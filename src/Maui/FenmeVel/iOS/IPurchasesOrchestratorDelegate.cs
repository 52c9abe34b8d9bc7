/*
 * Maps two optional Objective-C protocol members, readyForPromotedProduct:purchase: and
 * shouldShowPriceConsent, onto C# default interface members. Each default member forwards to an
 * internal static helper, which sends the selector straight to the object's native Handle through
 * objc_msgSend. The ProtocolMember attributes describe both members to the runtime, including
 * which block proxy the handler parameter uses. The static constructor carries DynamicDependency
 * attributes so the members stay in a trimmed build.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	/// <summary>
	/// ParameterBlockProxy holds null for the product because only the second parameter is a block
	/// that needs a proxy type.
	/// </summary>
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "Purchase", ParameterType = new Type[] {typeof (Maui.FenmeVel.iOS.RCStoreProduct), typeof (Maui.FenmeVel.iOS.StartPurchaseHandler)}, ParameterByRef = new bool[] {false, false}, ParameterBlockProxy = new Type [] {null, typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler)}, Selector = "readyForPromotedProduct:purchase:")]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "ShouldShowPriceConsent", Selector = "shouldShowPriceConsent", PropertyType = typeof (bool), GetterSelector = "shouldShowPriceConsent", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IPurchasesOrchestratorDelegate : INativeObject, IDisposable {

		[OptionalMember]
		[Export ("readyForPromotedProduct:purchase:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		void Purchase (Maui.FenmeVel.iOS.RCStoreProduct product, [BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] Maui.FenmeVel.iOS.StartPurchaseHandler startPurchase)
		{
			_Purchase (this, product, startPurchase);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static unsafe void _Purchase (IPurchasesOrchestratorDelegate This, Maui.FenmeVel.iOS.RCStoreProduct product, [BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] Maui.FenmeVel.iOS.StartPurchaseHandler startPurchase)
		{
			// The product is checked first: a null product throws ArgumentNullException named
			// "product" before startPurchase is looked at.
			var product__handle__ = product.GetNonNullHandle (nameof (product));
			if (startPurchase is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("startPurchase");
			// The managed handler is wrapped in a block literal on the stack, and a pointer to it
			// is passed as the second native argument. The block exists only for the duration of
			// the send and is disposed in the finally, even if the send throws; native code that
			// keeps it must copy it.
			BlockLiteral block_startPurchase = global::ObjCRuntime.Trampolines.SDStartPurchaseHandler.CreateBlock (startPurchase);
			try {
				BlockLiteral* block_ptr_startPurchase = &block_startPurchase;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("readyForPromotedProduct:purchase:"), product__handle__, (NativeHandle) (IntPtr) block_ptr_startPurchase);
			} finally {
				block_startPurchase.Dispose ();
			}
		}

		[OptionalMember]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		bool ShouldShowPriceConsent {
			[Export ("shouldShowPriceConsent")]
			get {
				return _GetShouldShowPriceConsent (this);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _GetShouldShowPriceConsent (IPurchasesOrchestratorDelegate This)
		{
			// The native BOOL comes back as a number, and any nonzero value counts as true.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("shouldShowPriceConsent")) != 0;
		}

		// The two strings name the members by signature and must match them exactly for the
		// dependency to resolve.
		[DynamicDependency ("Purchase(Maui.FenmeVel.iOS.RCStoreProduct,Maui.FenmeVel.iOS.StartPurchaseHandler)")]
		[DynamicDependency ("ShouldShowPriceConsent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IPurchasesOrchestratorDelegate ()
		{
			// nothing to see. This class is here just to ensure that the static methods won't be linked away.
			GC.KeepAlive (null);
		}
	}
}
