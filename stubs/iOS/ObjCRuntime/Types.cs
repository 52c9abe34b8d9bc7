// Stand-in for the .NET for iOS framework assembly: the ObjCRuntime types the bindings use.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime {
	public readonly struct NativeHandle : IEquatable<NativeHandle> {
		readonly IntPtr handle;

		public static readonly NativeHandle Zero = default;

		public NativeHandle (IntPtr handle) { this.handle = handle; }

		public IntPtr Handle => handle;

		public static implicit operator IntPtr (NativeHandle value) => value.handle;
		public static implicit operator NativeHandle (IntPtr value) => new NativeHandle (value);

		public static bool operator == (NativeHandle left, NativeHandle right) => left.handle == right.handle;
		public static bool operator != (NativeHandle left, NativeHandle right) => left.handle != right.handle;
		public static bool operator == (NativeHandle left, IntPtr right) => left.handle == right;
		public static bool operator != (NativeHandle left, IntPtr right) => left.handle != right;
		public static bool operator == (IntPtr left, NativeHandle right) => left == right.handle;
		public static bool operator != (IntPtr left, NativeHandle right) => left != right.handle;

		public bool Equals (NativeHandle other) => handle == other.handle;
		public override bool Equals (object o) => o is NativeHandle h && h.handle == handle;
		public override int GetHashCode () => handle.GetHashCode ();
		public override string ToString () => "0x" + handle.ToString ("x");
	}

	public interface INativeObject {
		NativeHandle Handle { get; }
	}

	public interface IManagedRegistrar {
		IntPtr LookupUnmanagedFunction (string symbol, int token);
		RuntimeTypeHandle LookupType (uint typeIndex);
		uint LookupTypeId (RuntimeTypeHandle typeHandle);
		void RegisterWrapperTypes (Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> wrapperTypes);
		INativeObject ConstructNSObject (RuntimeTypeHandle typeHandle, NativeHandle nativeHandle);
		INativeObject ConstructINativeObject (RuntimeTypeHandle typeHandle, NativeHandle nativeHandle, bool owns);
	}

	public static class NativeObjectExtensions {
		public static NativeHandle GetHandle (this INativeObject self) => self is null ? NativeHandle.Zero : self.Handle;

		public static NativeHandle GetNonNullHandle (this INativeObject self, string argumentName)
		{
			if (self is null)
				ThrowHelper.ThrowArgumentNullException (argumentName);
			if (self.Handle == NativeHandle.Zero)
				throw new ObjectDisposedException (self.GetType ().Name);
			return self.Handle;
		}
	}

	public static class ThrowHelper {
		public static void ThrowArgumentNullException (string argumentName) => throw new ArgumentNullException (argumentName);
	}

	public static class Selector {
		public static NativeHandle GetHandle (string name) => Objc.Sel (name);
	}

	public class Class {
		public static NativeHandle GetHandle (string name) => Objc.FindClass (name)?.Handle ?? IntPtr.Zero;
		public static NativeHandle GetHandle (Type type) => Objc.ClassFor (type).Handle;
	}

	public static class Dlfcn {
		/// <summary>
		/// The mode argument is ignored, and a library that cannot be loaded throws from
		/// NativeLibrary.Load, where the real Dlfcn.dlopen passes the mode to dlopen and gives zero
		/// when loading fails.
		/// </summary>
		public static IntPtr dlopen (string path, int mode) => path is null ? NativeLibrary.GetMainProgramHandle () : NativeLibrary.Load (path);
	}

	/// <summary>Presents a native object that implements a protocol as that protocol's interface.</summary>
	public abstract class BaseWrapper : NSObject {
		protected BaseWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }
	}

	[Flags]
	public enum BindingImplOptions {
		GeneratedCode = 1,
		Optimizable = 2,
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class BindingImplAttribute : Attribute {
		public BindingImplAttribute (BindingImplOptions options) { Options = options; }
		public BindingImplOptions Options { get; }
	}

	[AttributeUsage (AttributeTargets.Enum)]
	public sealed class NativeAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Constructor | AttributeTargets.Method)]
	public sealed class DesignatedInitializerAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class UserDelegateTypeAttribute : Attribute {
		public UserDelegateTypeAttribute (Type userDelegateType) { UserDelegateType = userDelegateType; }
		public Type UserDelegateType { get; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class BlockProxyAttribute : Attribute {
		public BlockProxyAttribute (Type type) { Type = type; }
		public Type Type { get; }
	}

	[AttributeUsage (AttributeTargets.Parameter)]
	public sealed class BlockCallbackAttribute : Attribute { }
}
