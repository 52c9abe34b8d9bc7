using Foundation;
#if !MONOMAC
using UIKit;
#endif
using ObjCRuntime;

namespace ObjCRuntime {
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.CodeDom.Compiler.GeneratedCode ("bgen", null)]
	[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	static class Libraries {
		public static class __Internal {
			[global::System.Runtime.CompilerServices.CompilerGenerated]
			public readonly static System.IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
