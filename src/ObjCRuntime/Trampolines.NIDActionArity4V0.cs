/*
 * Bridges callbacks that take an RCStoreTransaction, an RCCustomerInfo, a flag and an NSError
 * between native blocks and System.Action callbacks. The order matters: here the flag is third and
 * the error last, the reverse of NIDActionArity4V1. SDActionArity4V0.Invoke wraps the handles,
 * treats a nonzero flag byte as true and calls the stored Action. NIDActionArity4V0's Invoke sends
 * the handles with the flag as 1 or 0 in third place.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity4V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, /* BOOL */ byte arg3, NativeHandle arg4)
			{
				// Nothing is called when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>> (block);
				// The transaction and customer info are marked with ! but not checked, the flag is
				// true for any nonzero byte, and the error may be null.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCStoreTransaction> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Maui.FenmeVel.iOS.RCCustomerInfo> ((IntPtr) arg2)!,
						arg3 != 0,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg4));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> callback)
			{
				// A null Action gives a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, byte, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity4V0), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity4V0 : TrampolineBlockBase {
			DActionArity4V0? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity4V0 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity4V0.
				invoker = block->GetDelegateForBlock<DActionArity4V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned instead of a new wrapper.
				var del = (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError> (new NIDActionArity4V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCStoreTransaction arg1, Maui.FenmeVel.iOS.RCCustomerInfo arg2, bool arg3, /* NSError */ Foundation.NSError arg4)
			{
				// Handles are collected for the three objects only, because the flag is converted
				// inline in the call below.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				NativeHandle arg4Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg4));
				// The flag is written as 1 or 0 between the customer info and error handles,
				// matching DActionArity4V0.
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block, arg3 ? (byte) 1 : (byte) 0, (IntPtr) arg4Block);
			}

		} /* class NIDActionArity4V0 */

		/// <summary>
		/// The BOOL is third here, so this signature cannot be swapped with DActionArity4V1 without
		/// misreading the last two arguments.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, bool, Foundation.NSError>))]
		internal delegate void DActionArity4V0 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, /* BOOL */ byte arg3, NativeHandle arg4);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
