using System;
using System.Reflection;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using System.Runtime.InteropServices;

namespace ApiDefinitions {
	static internal partial class Messaging {

		static internal Assembly this_assembly = typeof (Messaging).Assembly;

		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		// "objc_msgSend" really is the name of the native (generic) function to call into the dynamic linker
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern nint IntPtr_objc_msgSend (nint receiver, nint selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern nint IntPtr_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern nint IntPtr_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern byte bool_objc_msgSend (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern byte bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

    // similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern nuint UIntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern nuint UIntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, NativeHandle arg8, NativeHandle arg9);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, NativeHandle arg8, NativeHandle arg9);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, IntPtr arg6, NativeHandle arg7, NativeHandle arg8);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_IntPtr_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, IntPtr arg6, NativeHandle arg7, NativeHandle arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_Double (IntPtr receiver, IntPtr selector, double arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_Double (IntPtr receiver, IntPtr selector, double arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_bool (IntPtr receiver, IntPtr selector, byte arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_bool_bool (IntPtr receiver, IntPtr selector, byte arg1, byte arg2);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_bool_bool (IntPtr receiver, IntPtr selector, byte arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NSDecimal NSDecimal_objc_msgSend (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NSDecimal NSDecimal_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		static public extern NSDecimal NSDecimal_objc_msgSend_stret (IntPtr receiver, IntPtr selector);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		static public extern NSDecimal NSDecimal_objc_msgSendSuper_stret (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_IntPtr_NativeHandle_NSDecimal_NativeHandle_NativeHandle_NSDecimal_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2, NSDecimal arg3, NativeHandle arg4, NativeHandle arg5, NSDecimal arg6, NativeHandle arg7, NativeHandle arg8);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle_NSDecimal_NativeHandle_NativeHandle_NSDecimal_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2, NSDecimal arg3, NativeHandle arg4, NativeHandle arg5, NSDecimal arg6, NativeHandle arg7, NativeHandle arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_IntPtr_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_IntPtr_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern IntPtr IntPtr_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern double Double_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern double Double_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, byte arg1);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, IntPtr arg3, IntPtr arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, IntPtr arg3, IntPtr arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_NativeHandle_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_NativeHandle_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_NativeHandle_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2, NativeHandle arg3);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_NativeHandle_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, IntPtr arg2, NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern void void_objc_msgSend_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern void void_objc_msgSendSuper_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		static public extern NativeHandle NativeHandle_objc_msgSend_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);

		// similarly, "objc_msgSendSuper" is the native function to call when the
		// managed callback needs to call the parent native implementation of the (overriden) method
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		static public extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);
	}
}
