/*
 * Routes a log level and a message string between native blocks and System.Action callbacks.
 * SDActionArity2V8.Invoke casts the incoming nint to RCLogLevel and wraps the string handle as an
 * NSString before calling the stored Action. NIDActionArity2V8's Invoke reverses this: the level
 * goes out as nint and the string as its handle.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDActionArity2V8 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCLogLevel, /* NSString */ Foundation.NSString>))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* RCLogLevel */ nint arg1, NativeHandle arg2)
			{
				// The call is skipped when no managed Action is found in the block.
				var del = BlockLiteral.GetTarget<System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString>> (block);
				// The level cast is unchecked, so an unnamed value such as 9 arrives as
				// (RCLogLevel)9, and the message carries no ! and may be null.
				if (del is not null)
					del ((Maui.FenmeVel.iOS.RCLogLevel) arg1,
						Runtime.GetNSObject<Foundation.NSString> ((IntPtr) arg2));
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString> callback)
			{
				// A null Action becomes a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString> callback)
			{
				delegate* unmanaged<IntPtr, nint, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V8), nameof (Invoke));
			}
		}

		internal sealed class NIDActionArity2V8 : TrampolineBlockBase {
			DActionArity2V8? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDActionArity2V8 (BlockLiteral* block) : base (block)
			{
				// invoker is the native function of the block, typed as DActionArity2V8.
				invoker = block->GetDelegateForBlock<DActionArity2V8> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString>? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to this block is returned instead of a new wrapper.
				var del = (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString> (new NIDActionArity2V8 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (/* RCLogLevel */ Maui.FenmeVel.iOS.RCLogLevel arg1, /* NSString */ Foundation.NSString arg2)
			{
				// Only the string needs a handle, because the level is passed by value.
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				invoker! (BlockPointer, (nint) arg1, (IntPtr) arg2Block);
			}

		} /* class NIDActionArity2V8 */

		/// <summary>
		/// The level is declared as nint, so it must match a pointer-sized integer on the native
		/// side.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Maui.FenmeVel.iOS.RCLogLevel, Foundation.NSString>))]
		internal delegate void DActionArity2V8 (/* BlockLiteral* */ IntPtr block, /* RCLogLevel */ nint arg1, NativeHandle arg2);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
