/*
 * Exposes the native purchases delegate protocol to managed code and wraps native objects that
 * implement it. RCPurchasesDelegate is a base class to subclass. Its optional members throw until
 * they are overridden, and the native runtime builds or reuses its managed instances through the
 * static construct methods and the registrar callback. PurchasesOrchestratorDelegateWrapper
 * forwards calls by sending Objective-C messages on its handle. Purchase turns a managed
 * StartPurchaseHandler into a native block for the length of one call, and ShouldShowPriceConsent
 * reads a BOOL. RCPurchasesDelegateWrapper only wraps a handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace Maui.FenmeVel.iOS {
	/// <summary>
	/// Subclasses override only the optional members they need, and each base member they leave
	/// alone throws when called.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinitions__Maui_RevenueCat_iOS_RCPurchasesDelegate", false)]
	[Model]
	public unsafe class RCPurchasesDelegate : NSObject, IRCPurchasesDelegate {

		/// <summary>Default constructor that initializes a new instance of <see cref="RCPurchasesDelegate" />.</summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public RCPurchasesDelegate () : base (NSObjectFlag.Empty) {
			// Cleared before the handle is set, which is why init is sent through
			// objc_msgSendSuper on SuperHandle rather than through plain objc_msgSend.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		/// <summary>Initializes a new instance of <see cref="RCPurchasesDelegate" />. Assumes retain=false if the unmanaged object was allocated directly.</summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal RCPurchasesDelegate (NativeHandle handle) : base (handle) {
			// Every constructor clears IsDirectBinding, so the flag is the same however the
			// instance is built.
			IsDirectBinding = false;
		}

		/// <summary>Initializes a new instance of <see cref="RCPurchasesDelegate" />. Supports wrapping unmanaged objects of other classes in the Objective-C object hierarchy.</summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected RCPurchasesDelegate (NSObjectFlag t) : base (t) {
			IsDirectBinding = false;
		}

		// optional -(BOOL)shouldShowPriceConsent;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool ShouldShowPriceConsent {
			// Exported so that a subclass override answers the native shouldShowPriceConsent
			// query, because the base getter always throws ModelNotImplementedException.
			[Export ("shouldShowPriceConsent")]
			get { throw new ModelNotImplementedException (); }
		}

		// optional -(void)purchases:(RCPurchases * _Nonnull)purchases readyForPromotedProduct:(RCStoreProduct * _Nonnull)product purchase:(StartPurchaseHandler _Nonnull)startPurchase;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[Export ("purchases:readyForPromotedProduct:purchase:")]
		public virtual void ReadyForPromotedProduct (RCPurchases purchases, RCStoreProduct product, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] StartPurchaseHandler startPurchase) {
			// Overrides must not call this base, because it always throws. startPurchase receives
			// a callback that later reports a transaction, customer info, an error and a BOOL, any
			// of the first three possibly null.
			throw new Foundation.You_Should_Not_Call_base_In_This_Method ();
		}

		// optional -(void)purchases:(RCPurchases * _Nonnull)purchases receivedUpdatedCustomerInfo:(RCCustomerInfo * _Nonnull)customerInfo;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[Export ("purchases:receivedUpdatedCustomerInfo:")]
		public virtual void ReceivedUpdatedCustomerInfo (RCPurchases purchases, RCCustomerInfo customerInfo) {
			// Same rule as above: an override handles the updated customer info and never calls
			// this base.
			throw new Foundation.You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>Constructs an instance of <see cref="RCPurchasesDelegate" />. For internal use only.</summary>
		internal RCPurchasesDelegate (IntPtr ptr, ObjCRuntime.IManagedRegistrar registrar) : this ((NativeHandle) ptr) {
			// Built around the native pointer that was passed in, which this(handle) registers as
			// the instance's peer, so no second native object is made.
			flags = Flags.NativeRef;
		}

		/// <summary>Constructs an instance of <see cref="RCPurchasesDelegate" />. For internal use only.</summary>
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			// Wraps an existing native handle through the protected constructor, so no native
			// object is created.
			return new RCPurchasesDelegate (nativeHandle);
		}

		/// <summary>Constructs an instance of <see cref="RCPurchasesDelegate" />. For internal use only.</summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// After new, ret cannot be null, so only owns decides whether TryReleaseINativeObject
			// is called on the fresh wrapper.
			RCPurchasesDelegate ret = new RCPurchasesDelegate (nativeHandle);
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}

		/// <summary>
		/// Holds the entry point that native code calls when it initializes an instance of this
		/// registered class.
		/// </summary>
		internal sealed class __Registrar_Callbacks__ {

			[UnmanagedCallersOnly (EntryPoint = "callback_0_Maui_RevenueCat_iOS_RCPurchasesDelegate__ctor")]
			public static NativeHandle callback_0_Maui_RevenueCat_iOS_RCPurchasesDelegate__ctor (nint self, nint sel, byte* call_super, nint* exception_gchandle) {
				try {
					// If a managed object already exists for self, call_super is set to 1 and self
					// is returned, so no second managed instance is made.
					if (Runtime.HasNSObject (self) != 0) {
						*call_super = 1;
						return self;
					}
					// Otherwise a managed instance is built around self through the internal
					// constructor, and its handle goes back to native code.
					return new RCPurchasesDelegate (self, null).GetHandle ();
				} catch (Exception e) {
					*exception_gchandle = Runtime.AllocGCHandle (e);
				}
				// Reached only after an exception, which has been stored in exception_gchandle, so
				// the caller gets a default handle.
				return default (NativeHandle);
			}
		}
	}

	sealed unsafe class PurchasesOrchestratorDelegateWrapper : BaseWrapper, IPurchasesOrchestratorDelegate, INativeObject, IDisposable {

		/// <summary>Constructs an instance of <see cref="PurchasesOrchestratorDelegateWrapper" />. For internal use only.</summary>
		[Preserve (Conditional = true)]
		public PurchasesOrchestratorDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) {}

		// optional -(void)readyForPromotedProduct:(RCStoreProduct * _Nonnull)product purchase:(StartPurchaseHandler _Nonnull)startPurchase;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[Export ("readyForPromotedProduct:purchase:")]
		public unsafe void Purchase (RCStoreProduct product, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDStartPurchaseHandler))] StartPurchaseHandler startPurchase) {
			// A null product throws here, before any block is created, with the parameter name in
			// the exception.
			var native_product = product.GetNonNullHandle (nameof (product));
			if (startPurchase is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof(startPurchase));
			// The block lives in this local, and its address, not the delegate, is what the native
			// method receives.
			var block_startPurchase = ObjCRuntime.Trampolines.SDStartPurchaseHandler.CreateBlock (startPurchase);

			try {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("readyForPromotedProduct:purchase:"), native_product, (IntPtr) (&block_startPurchase));
			} finally {
				// Disposed in finally, so the block is released whether the message returns or
				// throws.
				block_startPurchase.Dispose ();
			}
		}

		// optional -(BOOL)shouldShowPriceConsent;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool ShouldShowPriceConsent {
			// The native BOOL comes back as a number, and any nonzero value reads as true.
			[Export ("shouldShowPriceConsent")]
			get { return ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("shouldShowPriceConsent")) != 0; }
		}


		/// <summary>Constructs an instance of <see cref="PurchasesOrchestratorDelegateWrapper" />. For internal use only.</summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// Passes the handle and the owns flag straight to BaseWrapper.
			return new PurchasesOrchestratorDelegateWrapper (nativeHandle, owns);
		}
	}

	/// <summary>
	/// Adds nothing beyond construction, so it only presents a native handle as
	/// IRCPurchasesDelegate.
	/// </summary>
	sealed class RCPurchasesDelegateWrapper : BaseWrapper, IRCPurchasesDelegate, INativeObject, IDisposable {

		/// <summary>Constructs an instance of <see cref="RCPurchasesDelegateWrapper" />. For internal use only.</summary>
		[Preserve (Conditional = true)]
		public RCPurchasesDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) {}

		/// <summary>Constructs an instance of <see cref="RCPurchasesDelegateWrapper" />. For internal use only.</summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			return new RCPurchasesDelegateWrapper (nativeHandle, owns);
		}
	}
}
