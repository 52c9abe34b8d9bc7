/*
 * Bridges callbacks that receive an RCPromotionalOffer and an NSError between native blocks and
 * managed Actions. SDActionArity2V4.Invoke converts both handles into managed objects and runs the
 * Action stored in the block. NIDActionArity2V4.Create wraps a native block as an Action, and its
 * Invoke sends the offer handle and the error handle to the native function in that order.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V4 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// Nothing runs if the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError>> (block);
				// The offer carries ! while the error does not, so the Action can receive a null
				// error; no handle is validated.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCPromotionalOffer> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError> callback)
			{
				// A null Action gives a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V4), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V4 : TrampolineBlockBase {
			DActionArity2V4? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V4 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity2V4, and it is set
				// before Create returns the wrapper.
				invoker = block->GetDelegateForBlock<DActionArity2V4> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is reused; otherwise a new wrapper is
				// built.
				var del = (System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError> (new NIDActionArity2V4 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCPromotionalOffer arg1, /* NSError */ Foundation.NSError arg2)
			{
				// The offer's handle is read first and the error's second, the order
				// DActionArity2V4 expects.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V4 */

		/// <summary>
		/// The parameter order is block, offer handle, error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCPromotionalOffer, Foundation.NSError>))]
		internal delegate void DActionArity2V4 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
