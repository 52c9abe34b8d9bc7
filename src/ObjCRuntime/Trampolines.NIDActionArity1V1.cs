/*
 * Passes an RCIntroEligibilityStatus value between native blocks and System.Action callbacks. The
 * enum crosses as a native integer. SDActionArity1V1.Invoke casts the incoming nint to the enum
 * before calling the stored Action, and NIDActionArity1V1's Invoke casts the enum back to nint for
 * the block's native function. No object handles are involved.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V1 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* RCIntroEligibilityStatus */ nint obj)
			{
				// Does nothing when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus>> (block);
				// The cast does not check the value, so a number with no named member, say 42,
				// still arrives as (RCIntroEligibilityStatus)42.
				if (del is not null)
					del ((Maui.FenmeVel.iOS.RCIntroEligibilityStatus) obj);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus> callback)
			{
				// A null Action gives a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus> callback)
			{
				delegate* unmanaged<IntPtr, nint, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V1), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity1V1 : TrampolineBlockBase {
			DActionArity1V1? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V1 (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DActionArity1V1.
				invoker = block->GetDelegateForBlock<DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is reused rather than wrapped again.
				var del = (System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus> (new NIDActionArity1V1 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (/* RCIntroEligibilityStatus */ Maui.FenmeVel.iOS.RCIntroEligibilityStatus obj)
			{
				// The enum is cast straight to nint and passed unchanged.
				invoker! (BlockPointer, (nint) obj);
			}

		} /* class NIDActionArity1V1 */

		/// <summary>
		/// The status is declared as nint, so the native parameter must be pointer-sized for the
		/// call to line up.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCIntroEligibilityStatus>))]
		internal delegate void DActionArity1V1 (/* BlockLiteral* */ IntPtr block, /* RCIntroEligibilityStatus */ nint obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
