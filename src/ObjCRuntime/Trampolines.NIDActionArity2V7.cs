/*
 * Carries an RCStoreTransaction and an NSError between native blocks and System.Action callbacks.
 * Native calls reach SDActionArity2V7.Invoke, which wraps both handles and invokes the Action
 * stored in the block. NIDActionArity2V7 gives managed code an Action for a native block, and its
 * Invoke passes the transaction handle then the error handle to the block's native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V7 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// GetTarget returns nothing for a block without a managed Action, and the call is
				// then skipped.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError>> (block);
				// The transaction is marked non-null with ! and the error is not; neither handle
				// is checked, so both may reach the Action as null.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCStoreTransaction> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError> callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V7), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V7 : TrampolineBlockBase {
			DActionArity2V7? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V7 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function, typed as DActionArity2V7.
				invoker = block->GetDelegateForBlock<DActionArity2V7> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to this block is reused instead of building another
				// wrapper.
				var del = (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError> (new NIDActionArity2V7 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCStoreTransaction arg1, /* NSError */ Foundation.NSError arg2)
			{
				// Handles are gathered in parameter order, transaction first, so they match
				// DActionArity2V7.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V7 */

		/// <summary>
		/// The order is block pointer, transaction handle, error handle, and it must agree with the
		/// native block.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStoreTransaction, Foundation.NSError>))]
		internal delegate void DActionArity2V7 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
