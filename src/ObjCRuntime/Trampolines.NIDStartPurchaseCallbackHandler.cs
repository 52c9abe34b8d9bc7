/*
 * Bridges StartPurchaseCallbackHandler delegates and native blocks that take an
 * RCStoreTransaction, an RCCustomerInfo, an NSError and a flag. NIDStartPurchaseHandler builds
 * these blocks from managed callbacks with SDStartPurchaseCallbackHandler.CreateBlock.
 * SDStartPurchaseHandler.Invoke wraps native callback blocks with
 * NIDStartPurchaseCallbackHandler.Create before handing them to a managed start-purchase handler.
 * The flag travels as a byte, true as 1 and false as 0, and any nonzero byte reads as true.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using Maui.FenmeVel.iOS;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDStartPurchaseCallbackHandler {
			/// <summary>
			/// Native code calls this entry point when it completes a callback built from a managed
			/// StartPurchaseCallbackHandler.
			/// </summary>
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[UserDelegateType (typeof (Maui.FenmeVel.iOS.StartPurchaseCallbackHandler))]
			internal static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, /* BOOL */ byte arg4)
			{
				// If the block holds no managed handler, the call does nothing.
				var del = BlockLiteral.GetTarget<Maui.FenmeVel.iOS.StartPurchaseCallbackHandler> (block);
				// The transaction and customer info carry ! but are not checked, the error may be
				// null, and a flag byte of 1 or 3 both read as true.
				if (del is not null)
					del (Runtime.GetNSObject<Maui.FenmeVel.iOS.RCStoreTransaction> ((IntPtr) arg1)!,
						Runtime.GetNSObject<Maui.FenmeVel.iOS.RCCustomerInfo> ((IntPtr) arg2)!,
						Runtime.GetNSObject<Foundation.NSError> ((IntPtr) arg3),
						arg4 != 0);
			}

			internal static unsafe ObjCRuntime.BlockLiteral CreateNullableBlock (Maui.FenmeVel.iOS.StartPurchaseCallbackHandler callback)
			{
				// A null handler yields a default, empty BlockLiteral.
				if (callback is null)
					return default (ObjCRuntime.BlockLiteral);
				return CreateBlock (callback);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (Maui.FenmeVel.iOS.StartPurchaseCallbackHandler callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, NativeHandle, byte, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDStartPurchaseCallbackHandler), nameof (Invoke));
			}
		}

		internal sealed class NIDStartPurchaseCallbackHandler : TrampolineBlockBase {
			DStartPurchaseCallbackHandler? invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe /* BlockLiteral* */ NIDStartPurchaseCallbackHandler (BlockLiteral* block) : base (block)
			{
				// invoker is the block's native function typed as DStartPurchaseCallbackHandler.
				invoker = block->GetDelegateForBlock<DStartPurchaseCallbackHandler> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe Maui.FenmeVel.iOS.StartPurchaseCallbackHandler? Create ( /* BlockLiteral */ IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				// A delegate already tied to the block is returned; otherwise a new
				// NIDStartPurchaseCallbackHandler wraps it.
				var del = (Maui.FenmeVel.iOS.StartPurchaseCallbackHandler?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new Maui.FenmeVel.iOS.StartPurchaseCallbackHandler (new NIDStartPurchaseCallbackHandler ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (Maui.FenmeVel.iOS.RCStoreTransaction arg1, Maui.FenmeVel.iOS.RCCustomerInfo arg2, /* NSError */ Foundation.NSError arg3, bool arg4)
			{
				// Handles are read in parameter order, transaction, customer info, error, before
				// the native call.
				NativeHandle arg1Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg1));
				NativeHandle arg2Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg2));
				NativeHandle arg3Block = NativeObjectExtensions.GetHandle ((INativeObject)(arg3));
				// The flag goes last as exactly 1 or 0.
				invoker! (BlockPointer, (IntPtr) arg1Block, (IntPtr) arg2Block, (IntPtr) arg3Block, arg4 ? (byte) 1 : (byte) 0);
			}

		} /* class NIDStartPurchaseCallbackHandler */

		/// <summary>
		/// This uses the same layout as DActionArity4V1, block, three handles and a trailing BOOL,
		/// but is bound to StartPurchaseCallbackHandler.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Maui.FenmeVel.iOS.StartPurchaseCallbackHandler))]
		internal delegate void DStartPurchaseCallbackHandler (/* BlockLiteral* */ IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, /* BOOL */ byte arg4);
	} /* class Trampolines */
} /* namespace ObjCRuntime */
