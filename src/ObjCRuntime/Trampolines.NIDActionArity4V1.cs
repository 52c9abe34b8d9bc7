/*
 * Bridges callbacks that take an RCStoreTransaction, an RCCustomerInfo, an NSError and a flag, in
 * that order, between native blocks and System.Action callbacks. SDActionArity4V1.Invoke wraps the
 * three handles, turns the trailing byte into a bool and calls the stored Action.
 * NIDActionArity4V1 wraps a native block, and its Invoke sends the three handles and then 1 or 0
 * for the flag. The order differs from NIDActionArity4V0, where the flag comes before the error.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity4V1 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, /* NSError */ Foundation.NSError, bool>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, /* BOOL */ byte arg4)
			{
				// Returns without calling anything when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool>> (block);
				// The transaction and customer info carry ! but are not checked, the error may be
				// null, and any nonzero flag byte, such as 1 or 255, reads as true.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCStoreTransaction> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Maui.FenmeVel.iOS.RCCustomerInfo> ((IntPtr) arg2)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg3),
						arg4 != 0);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool> callback)
			{
				// A null Action gives a default, empty BlockLiteral instead of a CreateBlock
				// result.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, NativeHandle, byte, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity4V1), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity4V1 : TrampolineBlockBase {
			DActionArity4V1? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity4V1 (BlockLiteral* block) : base (block)
			{
				// invoker is the native function of the block, typed as DActionArity4V1.
				invoker = block->GetDelegateForBlock<DActionArity4V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to this block is reused; otherwise a new
				// NIDActionArity4V1 wraps it.
				var del = (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool> (new NIDActionArity4V1 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCStoreTransaction arg1, Maui.FenmeVel.iOS.RCCustomerInfo arg2, /* NSError */ Foundation.NSError arg3, bool arg4)
			{
				// The three handles are taken in parameter order, transaction, customer info,
				// error, before the single native call.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				NativeHandle arg3Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg3));
				// The flag goes last and is written as exactly 1 for true or 0 for false.
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block, (IntPtr) arg3Block, arg4 ? (byte) 1 : (byte) 0);
			}

		} /* class NIDActionArity4V1 */

		/// <summary>
		/// The layout is block, three object handles, then a one-byte BOOL, and it must match the
		/// native block.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError, bool>))]
		internal delegate void DActionArity4V1 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, /* BOOL */ byte arg4);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
