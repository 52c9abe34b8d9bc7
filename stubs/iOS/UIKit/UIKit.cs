// Stand-in for the .NET for iOS framework assembly: the UIKit and CoreGraphics namespaces, which the
// bindings import but whose members they do not use.
namespace UIKit {
	public static class UIApplication { }
}

namespace CoreGraphics {
	public struct CGPoint { }
}
