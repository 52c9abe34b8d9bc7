/*
 * Carries an RCCustomerInfo and an NSError between native blocks and System.Action callbacks.
 * Native calls reach SDActionArity2V2.Invoke, which wraps both handles and calls the Action kept
 * in the block. NIDActionArity2V2.Create gives managed code an Action that sends the customer info
 * and error handles, in that order, to the block's native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V2 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, /* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// With no managed Action in the block, nothing is called.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError>> (block);
				// The customer info is marked non-null with ! and the error is not, so the Action
				// must allow a null error; neither handle is checked.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCCustomerInfo> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError> callback)
			{
				// A null Action produces a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V2), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V2 : TrampolineBlockBase {
			DActionArity2V2? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V2 (BlockLiteral* block) : base (block)
			{
				// invoker wraps the block's function pointer as DActionArity2V2.
				invoker = block->GetDelegateForBlock<DActionArity2V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// Reuses a delegate already tied to the block; only when there is none is a new
				// NIDActionArity2V2 made.
				var del = (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError> (new NIDActionArity2V2 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCCustomerInfo arg1, /* NSError */ Foundation.NSError arg2)
			{
				// Both handles are read before the call, the customer info first, matching the
				// native order.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V2 */

		/// <summary>
		/// The block pointer comes first, then the customer info handle, then the error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCCustomerInfo, Foundation.NSError>))]
		internal delegate void DActionArity2V2 (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
