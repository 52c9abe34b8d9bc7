/*
 * Passes a refund request status and an NSError between native blocks and System.Action callbacks.
 * The status crosses as nint: SDActionArity2V1.Invoke casts it to RCRefundRequestStatus and wraps
 * the error handle before calling the stored Action. NIDActionArity2V1's Invoke casts the status
 * back to nint and sends the error's handle alongside it.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V1 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* RCRefundRequestStatus */ nint arg1, NativeHandle arg2)
			{
				// The call is skipped when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError>> (block);
				// The status cast is unchecked, so an unnamed value such as 5 arrives as
				// (RCRefundRequestStatus)5, and the error may be null.
				if (del is not null)
					del ((Maui.FenmeVel.iOS.RCRefundRequestStatus) arg1,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError> callback)
			{
				// A null Action produces a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, nint, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V1), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V1 : TrampolineBlockBase {
			DActionArity2V1? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V1 (BlockLiteral* block) : base (block)
			{
				// invoker holds the block's native function typed as DActionArity2V1.
				invoker = block->GetDelegateForBlock<DActionArity2V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned as is.
				var del = (System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError> (new NIDActionArity2V1 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (/* RCRefundRequestStatus */ Maui.FenmeVel.iOS.RCRefundRequestStatus arg1, /* NSError */ Foundation.NSError arg2)
			{
				// Only the error needs a handle, because the status goes by value.
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (nint) arg1, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V1 */

		/// <summary>
		/// The status is nint, so the native parameter must be pointer-sized, and it comes before
		/// the error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCRefundRequestStatus, Foundation.NSError>))]
		internal delegate void DActionArity2V1 (/* BlockLiteral* */ IntPtr block, /* RCRefundRequestStatus */ nint arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
