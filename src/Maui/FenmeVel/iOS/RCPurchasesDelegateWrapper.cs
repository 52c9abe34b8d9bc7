using Foundation;
using ObjCRuntime;

#nullable enable

namespace Maui.FenmeVel.iOS {
    internal sealed class RCPurchasesDelegateWrapper : BaseWrapper, IRCPurchasesDelegate {
        [Preserve (Conditional = true)]
        public RCPurchasesDelegateWrapper (NativeHandle handle, bool owns)
            : base (handle, owns)
        {
        }
    }
}
