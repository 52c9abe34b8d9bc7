/*
 * Bridges callbacks with an RCCustomerInfo, a flag and an NSError between native blocks and
 * managed Actions. The flag crosses as a byte. SDActionArity3V0.Invoke treats any nonzero byte as
 * true, so 1 and 2 both give true and 0 gives false. NIDActionArity3V0's Invoke sends true as 1
 * and false as 0, with the customer info and error handles on either side of the flag.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity3V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, /* BOOL */ byte arg2, NativeHandle arg3)
			{
				// The call is skipped when the block carries no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>> (block);
				// The customer info is marked with ! but not checked, and the error may be null.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCCustomerInfo> ((IntPtr) arg1)!,
						arg2 != 0,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg3));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, byte, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity3V0), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity3V0 : TrampolineBlockBase {
			DActionArity3V0? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity3V0 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity3V0.
				invoker = block->GetDelegateForBlock<DActionArity3V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to this block is returned instead of a new wrapper.
				var del = (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> (new NIDActionArity3V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCCustomerInfo arg1, bool arg2, /* NSError */ Foundation.NSError arg3)
			{
				// Only the two objects need handles, because the flag is converted inline below.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg3Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg3));
				// The bool becomes exactly 1 or 0, so native code never sees any other value for
				// the flag.
				invoker! (BlockPointer, (IntPtr) arg1Block, arg2 ? (byte) 1 : (byte) 0, (IntPtr) arg3Block);
			}

		} /* class NIDActionArity3V0 */

		/// <summary>
		/// The flag sits between the two handles as a one-byte BOOL, and moving it would shift
		/// every later argument.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>))]
		internal delegate void DActionArity3V0 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, /* BOOL */ byte arg2, NativeHandle arg3);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
