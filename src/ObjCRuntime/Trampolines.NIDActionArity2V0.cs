/*
 * Hands an RCOfferings result and an NSError between native blocks and System.Action callbacks.
 * Native code calls SDActionArity2V0.Invoke, which wraps the offerings and error handles and calls
 * the Action held by the block. NIDActionArity2V0 turns a native block into an Action whose Invoke
 * sends both handles back, offerings first and error second.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCOfferings, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// GetTarget finds nothing for a block not built from managed code, and then no
				// call is made.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError>> (block);
				// Only the offerings are marked non-null with !, and the error stays nullable;
				// neither handle is checked first.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCOfferings> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError> callback)
			{
				// A null Action yields a default, empty BlockLiteral instead of a CreateBlock
				// result.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V0), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V0 : TrampolineBlockBase {
			DActionArity2V0? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V0 (BlockLiteral* block) : base (block)
			{
				// invoker is taken from the block's function pointer as DActionArity2V0.
				invoker = block->GetDelegateForBlock<DActionArity2V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned directly.
				var del = (System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError> (new NIDActionArity2V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCOfferings arg1, /* NSError */ Foundation.NSError arg2)
			{
				// Handles are collected in parameter order, offerings then error, to match
				// DActionArity2V0.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V0 */

		/// <summary>
		/// This must match the native block exactly: block pointer, offerings handle, then error
		/// handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCOfferings, Foundation.NSError>))]
		internal delegate void DActionArity2V0 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
