/*
 * Wraps two native Objective-C classes, RCConfiguration and RCConfigurationBuilder, so managed
 * code can build a configuration by sending Objective-C messages through the objc_msgSend helpers
 * in ApiDefinitions.Messaging. A builder comes either from the static BuilderWithAPIKey, sent to
 * the native class, or from the initWithAPIKey: constructor. Each With... member converts its
 * argument to a native value, sends one selector and maps the returned handle to a managed
 * RCConfigurationBuilder, so calls chain on the returned builder. Build then sends build and wraps
 * the resulting RCConfiguration. Every instance call picks between a direct send to Handle and a
 * send to SuperHandle, based on IsDirectBinding.
 */
using ObjCRuntime;
namespace Maui.FenmeVel.iOS;
#nullable enable
/// <summary>
/// The name ties this managed type to the Objective-C class of the same name, and true marks it as
/// a wrapper over an existing native class rather than a new class for the runtime to create.
/// </summary>
[global::Foundation.Register("RCConfiguration", true)]
public unsafe class RCConfiguration : global::Foundation.NSObject, global::Foundation.INSObjectFactory, global::ObjCRuntime.INativeObject
{

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("RCConfiguration");
	public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected RCConfiguration (global::Foundation.NSObjectFlag t) : base (t)
	{
		// IsDirectBinding is true only when the runtime type is declared in the binding assembly
		// itself; a subclass from another assembly gets false, so instance calls go to SuperHandle
		// and reach the native implementation rather than that subclass's overrides.
		global::System.Type type = base.GetType ();
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected internal RCConfiguration (global::ObjCRuntime.NativeHandle handle) : base (handle)
	{
		global::System.Type type = base.GetType ();
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::Foundation.Export ("builderWithAPIKey:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public static RCConfigurationBuilder BuilderWithAPIKey (string apiKey)
	{
		// The null check comes before any native string is created, so a null key throws without
		// touching native code.
		if (apiKey is null)
			throw new global::System.ArgumentNullException ("apiKey");
		// CreateNative makes a native string that this method owns; it is released only after the
		// message returns, because the native call reads it during the send.
		var nsapiKey = global::CoreFoundation.CFString.CreateNative (apiKey);
		// Sent to class_ptr, not to an instance, so no IsDirectBinding branch is needed; the !
		// only silences the nullable warning and does not check the handle.
		var __ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, global::ObjCRuntime.Selector.GetHandle ("builderWithAPIKey:"), nsapiKey))!;
		global::CoreFoundation.CFString.ReleaseNative (nsapiKey);
		return __ret;
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual unsafe nuint Hash {
		[global::Foundation.Export ("hash")]
		get {
			if (IsDirectBinding) {
				return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("hash"));
			} else {
				return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("hash"));
			}
		}
	}

	/// <summary>
	/// Factory the runtime calls through INSObjectFactory to wrap a native handle of this class;
	/// new hides the base type's static member of the same name.
	/// </summary>
	public static new global::Foundation.NSObject _Xamarin_ConstructNSObject (global::ObjCRuntime.NativeHandle nativeHandle)
	{
		return new RCConfiguration (nativeHandle);
	}

	/// <summary>
	/// When owns is true the caller hands over a reference to the native object, and
	/// TryReleaseINativeObject gives that reference back once the wrapper exists. The null test
	/// cannot fail after new.
	/// </summary>
	public static new global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
	{
		var ret = new RCConfiguration (nativeHandle);
		if (ret is not null && owns)
			global::ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
		return ret;
	}
}
#nullable disable
#nullable enable
/// <summary>
/// Managed side of the native builder: every setter-style member returns the builder that the
/// native call hands back, and Build turns it into an RCConfiguration.
/// </summary>
[global::Foundation.Register("RCConfigurationBuilder", true)]
public unsafe class RCConfigurationBuilder : global::Foundation.NSObject, global::Foundation.INSObjectFactory, global::ObjCRuntime.INativeObject
{

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("RCConfigurationBuilder");
	public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected RCConfigurationBuilder (global::Foundation.NSObjectFlag t) : base (t)
	{
		global::System.Type type = base.GetType ();
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected internal RCConfigurationBuilder (global::ObjCRuntime.NativeHandle handle) : base (handle)
	{
		global::System.Type type = base.GetType ();
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::Foundation.Export ("initWithAPIKey:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::ObjCRuntime.DesignatedInitializer]
	public RCConfigurationBuilder (string apiKey)
		: base (global::Foundation.NSObjectFlag.Empty)
	{
		// A null key throws before allocation-dependent work is done with it.
		if (apiKey is null)
			throw new global::System.ArgumentNullException ("apiKey");
		var nsapiKey = global::CoreFoundation.CFString.CreateNative (apiKey);
		// Has to be set here, before the branch, because this constructor does not go through the
		// NativeHandle constructors that set it.
		IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		if (IsDirectBinding) {
			// InitializeHandle records the returned handle and is given the selector name, so a
			// failed init can be reported against initWithAPIKey:.
			InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithAPIKey:"), nsapiKey), "initWithAPIKey:");
		} else {
			InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithAPIKey:"), nsapiKey), "initWithAPIKey:");
		}
		// The key string is released only after the init message has returned.
		global::CoreFoundation.CFString.ReleaseNative (nsapiKey);
	}

	[global::Foundation.Export ("withApiKey:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithApiKey (string apiKey)
	{
		if (apiKey is null)
			throw new global::System.ArgumentNullException ("apiKey");
		// Same create, send, release order as BuilderWithAPIKey, with the native string released
		// after the send.
		var nsapiKey = global::CoreFoundation.CFString.CreateNative (apiKey);
		global::Maui.FenmeVel.iOS.RCConfigurationBuilder __ret;
		if (IsDirectBinding) {
			// The native reply is mapped to a managed builder; chained calls should use this
			// return value.
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withApiKey:"), nsapiKey))!;
		} else {
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withApiKey:"), nsapiKey))!;
		}
		global::CoreFoundation.CFString.ReleaseNative (nsapiKey);
		return __ret;
	}

	[global::Foundation.Export ("withAppUserID:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithAppUserID (string appUserID)
	{
		// Unlike apiKey, appUserID is not checked for null before it is converted.
		var nsappUserID = global::CoreFoundation.CFString.CreateNative (appUserID);
		global::Maui.FenmeVel.iOS.RCConfigurationBuilder __ret;
		if (IsDirectBinding) {
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withAppUserID:"), nsappUserID))!;
		} else {
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withAppUserID:"), nsappUserID))!;
		}
		global::CoreFoundation.CFString.ReleaseNative (nsappUserID);
		return __ret;
	}

	[global::Foundation.Export ("withAutomaticDeviceIdentifierCollectionEnabled:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithAutomaticDeviceIdentifierCollectionEnabled (bool automaticDeviceIdentifierCollectionEnabled)
	{
		if (IsDirectBinding) {
			// The flag goes as a byte, 1 for true and 0 for false, matching the byte-typed
			// Messaging overload used for Objective-C BOOL.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withAutomaticDeviceIdentifierCollectionEnabled:"), automaticDeviceIdentifierCollectionEnabled ? (byte) 1 : (byte) 0))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withAutomaticDeviceIdentifierCollectionEnabled:"), automaticDeviceIdentifierCollectionEnabled ? (byte) 1 : (byte) 0))!;
		}
	}

	[global::Foundation.Export ("withDangerousSettings:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithDangerousSettings (global::Maui.FenmeVel.iOS.RCDangerousSettings dangerousSettings)
	{
		// GetNonNullHandle throws ArgumentNullException naming dangerousSettings when the argument
		// is null; otherwise it yields the object's native handle for the send.
		var nsdangerousSettings = dangerousSettings.GetNonNullHandle (nameof (dangerousSettings));
		if (IsDirectBinding) {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withDangerousSettings:"), nsdangerousSettings))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withDangerousSettings:"), nsdangerousSettings))!;
		}
	}

	[global::Foundation.Export ("withDiagnosticsEnabled:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithDiagnosticsEnabled (bool diagnosticsEnabled)
	{
		if (IsDirectBinding) {
			// Same byte encoding as the other boolean setters: true goes as 1, false as 0.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withDiagnosticsEnabled:"), diagnosticsEnabled ? (byte) 1 : (byte) 0))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withDiagnosticsEnabled:"), diagnosticsEnabled ? (byte) 1 : (byte) 0))!;
		}
	}

	[global::Foundation.Export ("withEntitlementVerificationMode:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithEntitlementVerificationMode (global::Maui.FenmeVel.iOS.RCEntitlementVerificationMode mode)
	{
		if (IsDirectBinding) {
			// The enum is widened through long to a native integer, so a mode with value 2 is sent
			// as (nint) 2.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withEntitlementVerificationMode:"), (nint) (long) mode))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withEntitlementVerificationMode:"), (nint) (long) mode))!;
		}
	}

	[global::Foundation.Export ("withIAMEnabled:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithIAMEnabled (bool iamEnabled)
	{
		if (IsDirectBinding) {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withIAMEnabled:"), iamEnabled ? (byte) 1 : (byte) 0))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withIAMEnabled:"), iamEnabled ? (byte) 1 : (byte) 0))!;
		}
	}

	[global::Foundation.Export ("withNetworkTimeout:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithNetworkTimeout (double networkTimeout)
	{
		if (IsDirectBinding) {
			// The double is passed unchanged through the Double overload.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_Double (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withNetworkTimeout:"), networkTimeout))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_Double (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withNetworkTimeout:"), networkTimeout))!;
		}
	}

	[global::Foundation.Export ("withPlatformInfo:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithPlatformInfo (global::Maui.FenmeVel.iOS.RCPlatformInfo platformInfo)
	{
		// Null platformInfo throws through GetNonNullHandle before any message is sent.
		var nsplatformInfo = platformInfo.GetNonNullHandle (nameof (platformInfo));
		if (IsDirectBinding) {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withPlatformInfo:"), nsplatformInfo))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withPlatformInfo:"), nsplatformInfo))!;
		}
	}

	[global::Foundation.Export ("withPreferredUILocaleOverride:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithPreferredUILocaleOverride (string preferredUILocaleOverride)
	{
		// No null check precedes the conversion, unlike apiKey; the native string is released
		// after the send.
		var nspreferredUILocaleOverride = global::CoreFoundation.CFString.CreateNative (preferredUILocaleOverride);
		global::Maui.FenmeVel.iOS.RCConfigurationBuilder __ret;
		if (IsDirectBinding) {
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withPreferredUILocaleOverride:"), nspreferredUILocaleOverride))!;
		} else {
			__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withPreferredUILocaleOverride:"), nspreferredUILocaleOverride))!;
		}
		global::CoreFoundation.CFString.ReleaseNative (nspreferredUILocaleOverride);
		return __ret;
	}

	[global::Foundation.Export ("withPurchasesAreCompletedBy:storeKitVersion:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithPurchasesAreCompletedBy (global::Maui.FenmeVel.iOS.RCPurchasesAreCompletedBy purchasesAreCompletedBy, global::Maui.FenmeVel.iOS.RCStoreKitVersion storeKitVersion)
	{
		if (IsDirectBinding) {
			// Both enums are passed as native integers in selector order: first
			// purchasesAreCompletedBy, then storeKitVersion.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_IntPtr_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withPurchasesAreCompletedBy:storeKitVersion:"), (nint) (long) purchasesAreCompletedBy, (nint) (long) storeKitVersion))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withPurchasesAreCompletedBy:storeKitVersion:"), (nint) (long) purchasesAreCompletedBy, (nint) (long) storeKitVersion))!;
		}
	}

	[global::Foundation.Export ("withShowStoreMessagesAutomatically:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithShowStoreMessagesAutomatically (bool showStoreMessagesAutomatically)
	{
		if (IsDirectBinding) {
			// Same byte encoding for the flag as the other boolean setters.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withShowStoreMessagesAutomatically:"), showStoreMessagesAutomatically ? (byte) 1 : (byte) 0))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withShowStoreMessagesAutomatically:"), showStoreMessagesAutomatically ? (byte) 1 : (byte) 0))!;
		}
	}

	[global::Foundation.Export ("withStoreKit1Timeout:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithStoreKit1Timeout (double storeKit1Timeout)
	{
		if (IsDirectBinding) {
			// The timeout is passed unchanged as a double, as in WithNetworkTimeout.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_Double (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withStoreKit1Timeout:"), storeKit1Timeout))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_Double (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withStoreKit1Timeout:"), storeKit1Timeout))!;
		}
	}

	[global::Foundation.Export ("withStoreKitVersion:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithStoreKitVersion (global::Maui.FenmeVel.iOS.RCStoreKitVersion version)
	{
		if (IsDirectBinding) {
			// Enum widened through long to nint, as in WithEntitlementVerificationMode.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withStoreKitVersion:"), (nint) (long) version))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withStoreKitVersion:"), (nint) (long) version))!;
		}
	}

	[global::Foundation.Export ("withUserDefaults:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithUserDefaults (global::Foundation.NSUserDefaults userDefaults)
	{
		// A null NSUserDefaults throws ArgumentNullException naming userDefaults before the send.
		var nsuserDefaults = userDefaults.GetNonNullHandle (nameof (userDefaults));
		if (IsDirectBinding) {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withUserDefaults:"), nsuserDefaults))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withUserDefaults:"), nsuserDefaults))!;
		}
	}

	[global::Foundation.Export ("withUsesStoreKit2IfAvailable:")]
	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfigurationBuilder WithUsesStoreKit2IfAvailable (bool usesStoreKit2IfAvailable)
	{
		if (IsDirectBinding) {
			// Same byte encoding for the flag as the other boolean setters.
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("withUsesStoreKit2IfAvailable:"), usesStoreKit2IfAvailable ? (byte) 1 : (byte) 0))!;
		} else {
			return global::ObjCRuntime.Runtime.GetNSObject<RCConfigurationBuilder>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("withUsesStoreKit2IfAvailable:"), usesStoreKit2IfAvailable ? (byte) 1 : (byte) 0))!;
		}
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual RCConfiguration Build {
		[global::Foundation.Export ("build")]
		get {
			global::Maui.FenmeVel.iOS.RCConfiguration __ret;
			if (IsDirectBinding) {
				// The native reply is mapped to an RCConfiguration wrapper through the factory
				// members of that class.
				__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfiguration>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("build")))!;
			} else {
				__ret = global::ObjCRuntime.Runtime.GetNSObject<RCConfiguration>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("build")))!;
			}
			return __ret;
		}
	}

	/// <summary>
	/// Runtime factory for builder wrappers; the handle constructor it calls sets IsDirectBinding.
	/// </summary>
	public static new global::Foundation.NSObject _Xamarin_ConstructNSObject (global::ObjCRuntime.NativeHandle nativeHandle)
	{
		return new RCConfigurationBuilder (nativeHandle);
	}

	/// <summary>
	/// Same ownership handling as in RCConfiguration: a handed-over reference is given back after
	/// wrapping.
	/// </summary>
	public static new global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
	{
		var ret = new RCConfigurationBuilder (nativeHandle);
		if (ret is not null && owns)
			global::ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
		return ret;
	}
}
#nullable disable
