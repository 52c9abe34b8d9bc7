/*
 * Bridges detailed log callbacks between native blocks and System.Action callbacks: a log level,
 * three NSString values and an unsigned native integer. SDActionArity5V0.Invoke casts the level
 * from nint, wraps the three string handles and passes the nuint through unchanged to the stored
 * Action. NIDActionArity5V0's Invoke does the reverse, sending the level as nint, the three
 * strings as handles and the nuint as is. None of the strings is marked non-null, so each may be
 * null.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity5V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* RCLogLevel */ nint arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5)
			{
				// The call is skipped when the block holds no managed Action.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint>> (block);
				// The level cast is unchecked, so an unnamed number such as 12 arrives as
				// (RCLogLevel)12, and the three strings are wrapped in the order received.
				if (del is not null)
					del ((Maui.FenmeVel.iOS.RCLogLevel) arg1,
						Runtime.GetNSObject<Foundation.NSString> ((IntPtr) arg2),
						Runtime.GetNSObject<Foundation.NSString> ((IntPtr) arg3),
						Runtime.GetNSObject<Foundation.NSString> ((IntPtr) arg4),
						arg5);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint> callback)
			{
				// A null Action yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint> callback)
			{
				delegate* unmanaged<IntPtr, nint, NativeHandle, NativeHandle, NativeHandle, nuint, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity5V0), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity5V0 : TrampolineBlockBase {
			DActionArity5V0? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity5V0 (BlockLiteral* block) : base (block)
			{
				// invoker is the native function of the block, typed as DActionArity5V0.
				invoker = block->GetDelegateForBlock<DActionArity5V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is reused; otherwise a new wrapper is made.
				var del = (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint> (new NIDActionArity5V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (/* RCLogLevel */ Maui.FenmeVel.iOS.RCLogLevel arg1, Foundation.NSString arg2, Foundation.NSString arg3, Foundation.NSString arg4, nuint arg5)
			{
				// Handles are taken for the three strings in order, and the level and nuint go by
				// value.
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				NativeHandle arg3Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg3));
				NativeHandle arg4Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg4));
				// The level is cast to nint and the nuint is passed untouched, so its full range
				// reaches native code.
				invoker! (BlockPointer, (nint) arg1, (IntPtr) arg2Block, (IntPtr) arg3Block, (IntPtr) arg4Block, arg5);
			}

		} /* class NIDActionArity5V0 */

		/// <summary>
		/// The order is block, level as nint, three string handles, then the nuint, and it must
		/// match the native block exactly.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString, Foundation.NSString, Foundation.NSString, nuint>))]
		internal delegate void DActionArity5V0 (/* BlockLiteral* */ IntPtr block, /* RCLogLevel */ nint arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
