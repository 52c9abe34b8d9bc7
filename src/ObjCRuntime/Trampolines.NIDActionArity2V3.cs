/*
 * Delivers a result pair, an NSArray of RCWinBackOffer and an NSError, between native blocks and
 * System.Action callbacks. SDActionArity2V3.Invoke converts both handles and calls the stored
 * Action. NIDActionArity2V3 wraps a native block, so calling its Action passes both handles, in
 * the same order, to the native function. The array is marked non-null with ! while the error
 * stays nullable, and neither handle is checked.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V3 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// Skips the call when the block carries no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError>> (block);
				// Only the array gets !, and the error keeps its nullable type, so the Action can
				// see a null error.
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError> callback)
			{
				// A null Action gives a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V3), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V3 : TrampolineBlockBase {
			DActionArity2V3? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V3 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity2V3.
				invoker = block->GetDelegateForBlock<DActionArity2V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned as is; otherwise a new wrapper
				// is built.
				var del = (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError> (new NIDActionArity2V3 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer> arg1, /* NSError */ Foundation.NSError arg2)
			{
				// Handles are taken in argument order so they line up with DActionArity2V3.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V3 */

		/// <summary>
		/// The order is block, array handle, error handle, and swapping the two handles would make
		/// each side read the wrong object.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCWinBackOffer>, Foundation.NSError>))]
		internal delegate void DActionArity2V3 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
