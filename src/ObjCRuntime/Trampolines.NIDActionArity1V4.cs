/*
 * Passes an RCStorefront between native blocks and System.Action callbacks.
 * SDActionArity1V4.Invoke wraps the storefront handle as a managed RCStorefront for the stored
 * Action. NIDActionArity1V4 wraps a native block, so calling its Action sends the storefront's
 * handle to the block's native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V4 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStorefront>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle obj)
			{
				// GetTarget finds the Action stored in a block built from managed code, and the
				// call is skipped if there is none.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCStorefront>> (block);
				// The ! only quiets nullability analysis, and the handle goes to GetNSObject
				// unchecked.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCStorefront> ((IntPtr) obj)!);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCStorefront> callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCStorefront> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V4), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity1V4 : TrampolineBlockBase {
			DActionArity1V4? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V4 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function, typed as DActionArity1V4.
				invoker = block->GetDelegateForBlock<DActionArity1V4> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCStorefront>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// Any delegate already tied to this block is reused rather than given another
				// wrapper.
				var del = (System.Action<Maui.FenmeVel.iOS.RCStorefront>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCStorefront> (new NIDActionArity1V4 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCStorefront obj)
			{
				// The storefront's handle is what reaches native code.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(obj));
				invoker! (BlockPointer, (IntPtr) arg1Block);
			}

		} /* class NIDActionArity1V4 */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCStorefront>))]
		internal delegate void DActionArity1V4 (/* BlockLiteral* */ IntPtr block, NativeHandle obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
