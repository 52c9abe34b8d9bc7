/*
 * Bridges StartPurchaseHandler delegates and native blocks in both directions. When native code
 * runs a block built from a managed handler, SDStartPurchaseHandler.Invoke finds that handler and
 * gives it the native callback wrapped as a managed StartPurchaseCallbackHandler. When managed
 * code receives a native handler block, NIDStartPurchaseHandler.Create wraps it. Calling the
 * result builds a temporary native block around the managed callback and passes that block's
 * address to the native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static partial class Trampolines {
		internal static partial class SDStartPurchaseHandler {
			/// <summary>
			/// Only native code can call this entry point, and it does nothing when the block
			/// carries no managed handler.
			/// </summary>
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (Maui.FenmeVel.iOS.StartPurchaseHandler))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle callback)
			{
				var del = BlockLiteral.GetTarget<Maui.FenmeVel.iOS.StartPurchaseHandler> (block);
				// NIDStartPurchaseCallbackHandler.Create returns null for a zero callback handle,
				// so in that case the handler receives null.
				if (del is not null)
					del (NIDStartPurchaseCallbackHandler.Create ((IntPtr) callback));
			}

			/// <summary>
			/// A null handler yields a default, empty BlockLiteral instead of one from CreateBlock.
			/// </summary>
			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (Maui.FenmeVel.iOS.StartPurchaseHandler callback)
			{
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (Maui.FenmeVel.iOS.StartPurchaseHandler callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDStartPurchaseHandler), nameof (Invoke));
			}
		}

		internal sealed class NIDStartPurchaseHandler : TrampolineBlockBase {
			DStartPurchaseHandler? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDStartPurchaseHandler (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function, typed as DStartPurchaseHandler, and the
				// base class keeps the block as BlockPointer.
				invoker = block->GetDelegateForBlock<DStartPurchaseHandler> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe Maui.FenmeVel.iOS.StartPurchaseHandler? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// If a managed delegate is already tied to this block, it is returned and no new
				// wrapper is made.
				var del = (Maui.FenmeVel.iOS.StartPurchaseHandler?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new Maui.FenmeVel.iOS.StartPurchaseHandler (new NIDStartPurchaseHandler ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke ([BlockProxy (typeof (NIDStartPurchaseCallbackHandler))] Maui.FenmeVel.iOS.StartPurchaseCallbackHandler callback)
			{
				// A null callback throws before any native block is built.
				if (callback is null)
					ThrowHelper.ThrowArgumentNullException (nameof (callback));
				// arg1 is a local struct, so the address taken below is valid only until this
				// method returns.
				BlockLiteral arg1 = Trampolines.SDStartPurchaseCallbackHandler.CreateBlock (callback);
				try {
					var nativecb = &arg1;
					invoker! (BlockPointer, (IntPtr) nativecb);
				} finally {
					// This runs in finally, so the temporary block is released even when the
					// native call throws.
					arg1.Dispose ();
				}
			}

		} /* class NIDStartPurchaseHandler */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Maui.FenmeVel.iOS.StartPurchaseHandler))]
		internal delegate void DStartPurchaseHandler (/* BlockLiteral* */ IntPtr block, NativeHandle callback);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
