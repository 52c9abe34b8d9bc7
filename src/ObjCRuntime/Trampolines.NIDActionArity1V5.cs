/*
 * Passes an NSError between native blocks and System.Action<NSError>. SDActionArity1V5.Invoke
 * wraps the incoming error handle and calls the Action stored in the block.
 * NIDActionArity1V5.Create turns a native block into an Action that sends an error's handle back
 * through the block's native function.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V5 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action</* NSError */ Foundation.NSError>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle obj)
			{
				// If the block was not built from a managed Action, GetTarget finds none and the
				// call is skipped.
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSError>> (block);
				// Unlike the two-argument callbacks in this set, the error here is marked non-null
				// with !, though nothing checks the handle.
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSError> ((IntPtr) obj)!);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Foundation.NSError> callback)
			{
				// A null Action gives a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Foundation.NSError> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V5), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity1V5 : TrampolineBlockBase {
			DActionArity1V5? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V5 (BlockLiteral* block) : base (block)
			{
				// invoker comes from the block's function pointer, typed as DActionArity1V5.
				invoker = block->GetDelegateForBlock<DActionArity1V5> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Foundation.NSError>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned instead of a new wrapper.
				var del = (System.Action<Foundation.NSError>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Foundation.NSError> (new NIDActionArity1V5 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (/* NSError */ Foundation.NSError obj)
			{
				// The native function receives the error's handle.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(obj));
				invoker!( BlockPointer, (IntPtr) arg1Block);
			}

		} /* class NIDActionArity1V5 */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSError>))]
		internal delegate void DActionArity1V5 (/* BlockLiteral* */ IntPtr block, NativeHandle obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
