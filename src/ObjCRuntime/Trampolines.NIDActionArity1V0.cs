/*
 * Delivers an NSDictionary with NSString keys and RCIntroEligibility values between native blocks
 * and System.Action callbacks. SDActionArity1V0.Invoke converts the native dictionary handle into
 * a typed managed dictionary and calls the Action kept in the block. NIDActionArity1V0 wraps a
 * native block, so calling its Action passes the dictionary's handle to the native function. Both
 * directions share the one-handle signature DActionArity1V0.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V0 {
			/// <summary>
			/// Only native code can call this method, and it does nothing when the block holds no
			/// managed Action.
			/// </summary>
			[UnmanagedCallersOnlyAttribute]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>>> (block);
				// The ! suppresses the nullability warning only, and the handle is not checked
				// here.
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>> ((IntPtr) obj)!);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>> callback)
			{
				// A null callback gives a default BlockLiteral, not one from CreateBlock.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V0), nameof (Invoke));
			}
		}

		/// <summary>
		/// Wraps one native block for managed callers, with the block pointer kept by the base
		/// class.
		/// </summary>
		internal sealed class NIDActionArity1V0 : TrampolineBlockBase {
			DActionArity1V0? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity1V0 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to this block is reused; otherwise a new wrapper is
				// built around the block.
				var del = (System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>> (new NIDActionArity1V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility> obj)
			{
				// Only the dictionary's handle is passed on to native code.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(obj));
				invoker!( BlockPointer, (IntPtr) arg1Block);
			}

		} /* class NIDActionArity1V0 */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSDictionary<Foundation.NSString, Maui.FenmeVel.iOS.RCIntroEligibility>>))]
		internal delegate void DActionArity1V0 (/* BlockLiteral* */ IntPtr block, NativeHandle obj);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
