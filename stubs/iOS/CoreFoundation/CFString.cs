// Stand-in for the .NET for iOS framework assembly: CFString's conversions of managed strings.
using System;
using Foundation;
using ObjCRuntime;

namespace CoreFoundation {
	public static class CFString {
		public static NativeHandle CreateNative (string value) => value is null ? NativeHandle.Zero : (NativeHandle) Objc.New ("NSString", value);

		public static void ReleaseNative (NativeHandle handle) { }

		public static string FromHandle (NativeHandle handle) => handle == NativeHandle.Zero ? null : Objc.State<string> (handle);
	}
}
