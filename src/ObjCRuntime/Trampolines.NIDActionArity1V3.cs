/*
 * Moves an NSArray of RCStoreProduct between native blocks and System.Action callbacks. Native
 * code enters SDActionArity1V3.Invoke, which rebuilds the array as a managed NSArray and passes it
 * to the Action found in the block. NIDActionArity1V3.Create goes the other way and gives managed
 * code an Action that sends the array handle to the native block.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V3 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>>> (block);
				// The array handle is converted without a check, and the ! only affects
				// nullability analysis.
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>> ((IntPtr) obj)!);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>> callback)
			{
				// With no callback, the result is a default BlockLiteral rather than a block from
				// CreateBlock.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V3), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity1V3 : TrampolineBlockBase {
			DActionArity1V3? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V3 (BlockLiteral* block) : base (block)
			{
				// The block's function pointer becomes a callable DActionArity1V3, and Invoke
				// relies on it being set here.
				invoker = block->GetDelegateForBlock<DActionArity1V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A managed delegate already tied to the block is reused, so no second wrapper is
				// built around it.
				var del = (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>> (new NIDActionArity1V3 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct> obj)
			{
				// The native function receives the array's native handle after the block pointer.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(obj));
				invoker!( BlockPointer, (IntPtr) arg1Block);
			}

		} /* class NIDActionArity1V3 */

		/// <summary>
		/// This must stay in step with the native block: the block pointer first, then one object
		/// handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCStoreProduct>>))]
		internal delegate void DActionArity1V3 (/* BlockLiteral* */ IntPtr block, NativeHandle obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
