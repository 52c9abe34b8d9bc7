/*
 * Moves an RCVirtualCurrencies result and an NSError between native blocks and System.Action
 * callbacks. SDActionArity2V5.Invoke turns the two native handles into managed objects and calls
 * the Action the block carries. NIDActionArity2V5.Create wraps a native block so that invoking the
 * returned Action passes the currencies handle and then the error handle to the native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V5 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// When the block was not built from a managed Action, nothing is found and nothing
				// runs.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError>> (block);
				// The currencies object carries ! and the error stays nullable; the ! does not
				// test the handle, so either can be null.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCVirtualCurrencies> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError> callback)
			{
				// A null Action gives a default, empty BlockLiteral rather than a block from
				// CreateBlock.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V5), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V5 : TrampolineBlockBase {
			DActionArity2V5? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V5 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's function pointer typed as DActionArity2V5, and Invoke
				// depends on it.
				invoker = block->GetDelegateForBlock<DActionArity2V5> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block comes back unchanged; otherwise a new
				// wrapper is built.
				var del = (System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError> (new NIDActionArity2V5 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCVirtualCurrencies arg1, /* NSError */ Foundation.NSError arg2)
			{
				// The currencies handle is taken first and the error handle second, matching the
				// native order.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V5 */

		/// <summary>
		/// The block pointer is followed by the currencies handle and then the error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCVirtualCurrencies, Foundation.NSError>))]
		internal delegate void DActionArity2V5 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
