/*
 * Wraps a native diagnostics class whose shared instance is fetched through the static Default_
 * property and whose health check reports back through a managed completion handler. The handler
 * becomes a block for the single native call. Each instance decides once, at construction, whether
 * its sends go to its own handle or to the superclass implementation.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	[Register ("RCPurchasesDiagnostics", true)]
	public class RCPurchasesDiagnostics : NSObject {
		/// <summary>
		/// Resolved by class name once, when the type is initialized; the static Default_ getter
		/// sends its selector to this class object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("RCPurchasesDiagnostics");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected RCPurchasesDiagnostics (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type lives in the binding assembly. A managed subclass
			// gets false, so calls use objc_msgSendSuper and reach the native implementation
			// instead of re-entering its own exported override.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal RCPurchasesDiagnostics (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("testSDKHealthWithCompletion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void TestSDKHealthWithCompletion ([BlockProxy (typeof (global::ObjCRuntime.Trampolines.NIDActionArity1V5))]global::System.Action<global::Foundation.NSError> completionHandler)
		{
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("completionHandler");
			// The block literal wraps the Action for native code and is disposed in finally after
			// the send, so the native side must copy it to call it later.
			BlockLiteral block_completionHandler = global::ObjCRuntime.Trampolines.SDActionArity1V5.CreateBlock (completionHandler);
			try {
				BlockLiteral* block_ptr_completionHandler = &block_completionHandler;
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("testSDKHealthWithCompletion:"), (NativeHandle) (IntPtr) block_ptr_completionHandler);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("testSDKHealthWithCompletion:"), (NativeHandle) (IntPtr) block_ptr_completionHandler);
				}
			} finally {
				block_completionHandler.Dispose ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static RCPurchasesDiagnostics Default_ {
			[Export ("default", ArgumentSemantic.Retain)]
			get {
				// A zero handle from native code yields null; otherwise the runtime returns a
				// managed wrapper for the object.
				return Runtime.GetNSObject<RCPurchasesDiagnostics> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("default")));
			}
		}
	}
}
