/*
 * Bridges blocks that take no arguments with System.Action in both directions. Native calls reach
 * SDAction.Invoke, which runs the Action stored in the block. NIDAction.Create wraps a native
 * block so that managed code can call it as an Action.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDAction {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block)
			{
				// GetTarget returns the Action stored in a block built from managed code, and
				// without one the call does nothing.
				var del = BlockLiteral.GetTarget<System.Action> (block);
				if (del is not null)
					del ();
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action callback)
			{
				delegate* unmanaged<IntPtr, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDAction), nameof (Invoke));
			}
		}

		internal sealed class NIDAction : TrampolineBlockBase {
			DAction? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDAction (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A zero pointer has already returned null, and an Action already tied to the
				// block is reused instead of being wrapped again.
				var del = (System.Action?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action (new NIDAction ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke ()
			{
				// invoker is set in the constructor, which every object made through Create goes
				// through.
				invoker! (BlockPointer);
			}

		} /* class NIDAction */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action))]
		internal delegate void DAction (/* BlockLiteral* */ IntPtr block);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
