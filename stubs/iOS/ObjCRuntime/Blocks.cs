// Stand-in for the .NET for iOS runtime's blocks: BlockLiteral in the device's block layout
// (isa, flags, reserved, invoke, descriptor), keeping the managed delegate or context it carries.
using System;
using System.Runtime.InteropServices;

namespace ObjCRuntime {
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct BlockLiteral : IDisposable {
		IntPtr isa;
		int flags;
		int reserved;
		IntPtr invoke;
		IntPtr block_descriptor;
		IntPtr context;

		const int HasManagedTarget = 1 << 24;
		const int IsHeapCopy = 1 << 25;

		public BlockLiteral (void* trampoline, object context, Type trampolineType, string trampolineMethod)
		{
			isa = IntPtr.Zero;
			flags = HasManagedTarget;
			reserved = 0;
			invoke = (IntPtr) trampoline;
			block_descriptor = IntPtr.Zero;
			this.context = GCHandle.ToIntPtr (GCHandle.Alloc (context));
		}

		internal IntPtr Invoke => invoke;

		/// <summary>A block made by native code: an invoke function and a context it reads back.</summary>
		internal static IntPtr CreateNative (void* invoke, object context)
		{
			var block = (BlockLiteral*) Marshal.AllocHGlobal (sizeof (BlockLiteral));
			*block = new BlockLiteral { invoke = (IntPtr) invoke, flags = IsHeapCopy, context = GCHandle.ToIntPtr (GCHandle.Alloc (context)) };
			return (IntPtr) block;
		}

		/// <summary>What native code does with a block it keeps beyond the call (_Block_copy).</summary>
		internal static IntPtr Copy (IntPtr block)
		{
			if (block == IntPtr.Zero)
				return IntPtr.Zero;
			var src = (BlockLiteral*) block;
			var target = GCHandle.FromIntPtr (src->context).Target;
			var copy = (BlockLiteral*) Marshal.AllocHGlobal (sizeof (BlockLiteral));
			*copy = *src;
			copy->flags |= IsHeapCopy;
			copy->context = GCHandle.ToIntPtr (GCHandle.Alloc (target));
			return (IntPtr) copy;
		}

		internal static void Release (IntPtr block)
		{
			if (block == IntPtr.Zero)
				return;
			var b = (BlockLiteral*) block;
			GCHandle.FromIntPtr (b->context).Free ();
			Marshal.FreeHGlobal (block);
		}

		internal static object Context (IntPtr block) => GCHandle.FromIntPtr (((BlockLiteral*) block)->context).Target;

		internal bool IsManaged => (flags & HasManagedTarget) != 0;

		public static T GetTarget<T> (IntPtr block) where T : class
		{
			var b = (BlockLiteral*) block;
			return b->IsManaged ? GCHandle.FromIntPtr (b->context).Target as T : null;
		}

		public T GetDelegateForBlock<T> () where T : Delegate => Marshal.GetDelegateForFunctionPointer<T> (invoke);

		public void Dispose ()
		{
			if (context != IntPtr.Zero) {
				GCHandle.FromIntPtr (context).Free ();
				context = IntPtr.Zero;
			}
		}
	}

	/// <summary>The managed side of a native block: it keeps a copy of the block while the delegate lives.</summary>
	public abstract unsafe class TrampolineBlockBase {
		readonly IntPtr blockPtr;

		protected TrampolineBlockBase (BlockLiteral* block)
		{
			blockPtr = BlockLiteral.Copy ((IntPtr) block);
		}

		~TrampolineBlockBase ()
		{
			BlockLiteral.Release (blockPtr);
		}

		protected IntPtr BlockPointer => blockPtr;

		public static object GetExistingManagedDelegate (IntPtr block) => BlockLiteral.GetTarget<Delegate> (block);
	}
}
