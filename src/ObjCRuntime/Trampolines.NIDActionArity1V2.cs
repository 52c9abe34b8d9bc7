/*
 * Carries an NSArray of RCPromotionalOffer between native blocks and System.Action callbacks in
 * both directions. Native calls reach SDActionArity1V2.Invoke, which turns the array handle into a
 * managed NSArray for the stored Action. NIDActionArity1V2 wraps a native block, so invoking its
 * Action hands the array's handle to the block's native function. Both directions use the
 * signature DActionArity1V2.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V2 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>>> (block);
				// The ! only silences nullability analysis, and the handle is not checked before
				// conversion.
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>> ((IntPtr) obj)!);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>> callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V2), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity1V2 : TrampolineBlockBase {
			DActionArity1V2? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V2 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity1V2, and the base
				// keeps the block as BlockPointer.
				invoker = block->GetDelegateForBlock<DActionArity1V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned; otherwise a new
				// NIDActionArity1V2 wraps it.
				var del = (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>> (new NIDActionArity1V2 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer> obj)
			{
				// Only the array's handle crosses to native code.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(obj));
				invoker!( BlockPointer, (IntPtr) arg1Block);
			}

		} /* class NIDActionArity1V2 */

		/// <summary>
		/// The argument order and types must match both the native block and the Invoke methods
		/// above.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSArray<Maui.FenmeVel.iOS.RCPromotionalOffer>>))]
		internal delegate void DActionArity1V2 (/* BlockLiteral* */ IntPtr block, NativeHandle obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
