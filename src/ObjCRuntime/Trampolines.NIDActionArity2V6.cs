/*
 * Passes a StoreKit SKPaymentDiscount and an NSError between native blocks and System.Action
 * callbacks. SDActionArity2V6.Invoke wraps the discount and error handles and runs the Action
 * stored in the block. NIDActionArity2V6 turns a native block into an Action whose Invoke sends
 * both handles, discount first, to the native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V6 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<StoreKit.SKPaymentDiscount, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// No call is made when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError>> (block);
				// Only the discount gets !, so the Action must allow a null error; the discount
				// handle is not checked either.
				if (del is not null)
					del (Runtime.GetNSObject<StoreKit.SKPaymentDiscount> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError> callback)
			{
				// A null Action becomes a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V6), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V6 : TrampolineBlockBase {
			DActionArity2V6? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V6 (BlockLiteral* block) : base (block)
			{
				// invoker is taken from the block's function pointer as DActionArity2V6.
				invoker = block->GetDelegateForBlock<DActionArity2V6> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is reused rather than wrapped again.
				var del = (System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError> (new NIDActionArity2V6 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (StoreKit.SKPaymentDiscount arg1, /* NSError */ Foundation.NSError arg2)
			{
				// The discount handle is read before the error handle, in the order the native
				// function takes them.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V6 */

		/// <summary>
		/// The order is block pointer, discount handle, error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<StoreKit.SKPaymentDiscount, Foundation.NSError>))]
		internal delegate void DActionArity2V6 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
