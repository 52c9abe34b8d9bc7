/*
 * Wraps a native string-backed value type. Each instance carries a raw string, two predefined
 * values are read from class-level properties, and new values can be made from any non-null
 * string. Reads of the raw value and hash are sent to the native object, going through the
 * superclass path when the instance is a managed subclass.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Maui.FenmeVel.iOS {
	[Register ("RCRevocationReason", true)]
	public class RCRevocationReason : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("RCRevocationReason");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected RCRevocationReason (NSObjectFlag t) : base (t)
		{
			// Used by subclasses that run their own native initializer; only the binding mode is
			// set here.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal RCRevocationReason (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native object, such as one returned by the static getters below.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("initWithRawValue:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public RCRevocationReason (string rawValue) : base (NSObjectFlag.Empty)
		{
			if (rawValue is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (rawValue));
			// The managed string is copied into a native string that is released once the
			// initializer has been sent, so the native side must hold its own reference if it
			// keeps the value.
			var native_rawValue = CFString.CreateNative (rawValue);
			// Set before the send because it picks which of the two init paths below is taken.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithRawValue:"), native_rawValue), "initWithRawValue:");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithRawValue:"), native_rawValue), "initWithRawValue:");
			}
			CFString.ReleaseNative (native_rawValue);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nuint Hash {
			[Export ("hash")]
			get {
				if (IsDirectBinding) {
					// The native hash is pointer-width, so its size differs between 32-bit and
					// 64-bit targets.
					return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("hash"));
				} else {
					return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("hash"));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static RCRevocationReason RCDeveloperIssue {
			[Export ("RCDeveloperIssue", ArgumentSemantic.Retain)]
			get {
				// Sent to the class object, not an instance, so no IsDirectBinding branch is
				// needed; a zero handle yields null.
				return Runtime.GetNSObject<RCRevocationReason> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("RCDeveloperIssue")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static RCRevocationReason RCOther {
			[Export ("RCOther", ArgumentSemantic.Retain)]
			get {
				return Runtime.GetNSObject<RCRevocationReason> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("RCOther")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string RawValue {
			[Export ("rawValue")]
			get {
				if (IsDirectBinding) {
					// CFString.FromHandle turns the returned native string into a managed string,
					// giving null for a zero handle.
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("rawValue")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("rawValue")));
				}
			}
		}
	}
}
