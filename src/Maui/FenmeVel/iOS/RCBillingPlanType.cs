/*
 * Wraps the Objective-C class RCBillingPlanType as an NSObject subclass. The class object is
 * looked up once by name. The static RCMonthly and RCUpFront getters send their selectors to that
 * class object and wrap the instance it returns, while Hash and RawValue query the instance
 * itself. Each instance getter either sends directly to Handle or to the superclass through
 * SuperHandle, depending on IsDirectBinding, which both constructors set. Two static factory
 * methods build a wrapper from a native handle.
 */
using ObjCRuntime;
namespace Maui.FenmeVel.iOS;
#nullable enable
[global::Foundation.Register("RCBillingPlanType", true)]
public unsafe class RCBillingPlanType : global::Foundation.NSObject, global::Foundation.INSObjectFactory, global::ObjCRuntime.INativeObject
{

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("RCBillingPlanType");
	public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected RCBillingPlanType (global::Foundation.NSObjectFlag t) : base (t)
	{
		global::System.Type type = base.GetType ();
		// IsDirectBinding is true only when the runtime type lives in the binding assembly. A
		// subclass from another assembly gets false, so the getters below go through SuperHandle
		// instead of Handle.
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected internal RCBillingPlanType (global::ObjCRuntime.NativeHandle handle) : base (handle)
	{
		global::System.Type type = base.GetType ();
		base.IsDirectBinding = type.Assembly == global::ApiDefinitions.Messaging.this_assembly;
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual unsafe nuint Hash {
		[global::Foundation.Export("hash")]
		get {
			if (IsDirectBinding) {
				return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("hash"));
			} else {
				return global::ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("hash"));
			}
		}
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public static RCBillingPlanType RCMonthly {
		[global::Foundation.Export ("RCMonthly", global::Foundation.ArgumentSemantic.Copy)]
		get {
			// The message goes to class_ptr, not to an instance, because RCMonthly is a class
			// property. The ! only silences the nullable warning and does no runtime check.
			return global::ObjCRuntime.Runtime.GetNSObject<RCBillingPlanType> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RCMonthly")))!;
		}
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public static RCBillingPlanType RCUpFront {
		[global::Foundation.Export ("RCUpFront", global::Foundation.ArgumentSemantic.Copy)]
		get {
			return global::ObjCRuntime.Runtime.GetNSObject<RCBillingPlanType> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RCUpFront")))!;
		}
	}

	[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
	public virtual unsafe string RawValue {
		[global::Foundation.Export ("rawValue")]
		get {
			if (IsDirectBinding) {
				// CFString.FromHandle turns the returned NSString handle into a managed string.
				return global::CoreFoundation.CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("rawValue")))!;
			} else {
				return global::CoreFoundation.CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("rawValue")))!;
			}
		}
	}

	public static new global::Foundation.NSObject _Xamarin_ConstructNSObject (global::ObjCRuntime.NativeHandle nativeHandle)
	{
		return new RCBillingPlanType (nativeHandle);
	}

	public static new global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
	{
		var ret = new RCBillingPlanType (nativeHandle);
		// When owns is true, the caller's reference is released after wrapping, because the
		// wrapper made by the handle constructor keeps its own reference.
		if (ret is not null && owns)
			global::ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
		return ret;
	}
}
#nullable disable
