/*
 * Wraps a native storefront object, exposing its country code, identifier, locale and hash, plus a
 * bridge to the matching StoreKit SKStorefront. A static property fetches the current storefront
 * from the class object. Every instance getter sends its selector either to the object's own
 * handle or, for managed subclasses, to the superclass implementation. It then converts the native
 * result to a managed string or wrapper.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using StoreKit;

namespace Maui.FenmeVel.iOS {
	[Register ("RCStorefront", true)]
	public class RCStorefront : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("RCStorefront");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected RCStorefront (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal RCStorefront (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native storefront, such as the one returned by
			// Sk1CurrentStorefront.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CountryCode {
			[Export ("countryCode")]
			get {
				if (IsDirectBinding) {
					// Converted through CFString.FromHandle, so a zero handle gives null.
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("countryCode")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("countryCode")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nuint Hash {
			[Export ("hash")]
			get {
				if (IsDirectBinding) {
					// Pointer-width native hash, forwarded unchanged.
					return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("hash"));
				} else {
					return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("hash"));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Identifier {
			[Export ("identifier")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("identifier")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSLocale Locale {
			// The native property is declared with copy semantics, and the returned handle is
			// wrapped by GetNSObject.
			[Export ("locale", ArgumentSemantic.Copy)]
			get {
				// ret collects the result of either branch; a zero handle leaves it null.
				NSLocale ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSLocale> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("locale")));
				} else {
					ret = Runtime.GetNSObject<NSLocale> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("locale")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static RCStorefront Sk1CurrentStorefront {
			[Export ("sk1CurrentStorefront", ArgumentSemantic.Retain)]
			get {
				// Sent to the class object, so it needs no IsDirectBinding branch; a zero handle
				// yields null.
				return Runtime.GetNSObject<RCStorefront> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("sk1CurrentStorefront")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual SKStorefront Sk1Storefront {
			[Export ("sk1Storefront", ArgumentSemantic.Retain)]
			get {
				SKStorefront ret;
				if (IsDirectBinding) {
					// Wraps the native StoreKit storefront in the SKStorefront type from the
					// platform's StoreKit binding.
					ret = Runtime.GetNSObject<SKStorefront> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("sk1Storefront")));
				} else {
					ret = Runtime.GetNSObject<SKStorefront> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("sk1Storefront")));
				}
				return ret;
			}
		}
	}
}
