// Stand-in for the .NET for iOS framework assembly: StoreKit's classes as plain native objects
// holding their values (a dictionary of property name to value), with only the members used.
using System.Collections.Generic;
using Foundation;
using ObjCRuntime;

namespace StoreKit {
	[Register ("SKProduct", true)]
	public class SKProduct : NSObject {
		protected internal SKProduct (NativeHandle handle) : base (handle) { }
	}

	[Register ("SKProductDiscount", true)]
	public class SKProductDiscount : NSObject {
		protected internal SKProductDiscount (NativeHandle handle) : base (handle) { }
	}

	[Register ("SKStorefront", true)]
	public class SKStorefront : NSObject {
		protected internal SKStorefront (NativeHandle handle) : base (handle) { }
		public string CountryCode => CoreFoundation.CFString.FromHandle (Objc.State<Dictionary<string, nint>> (Handle) ["countryCode"]);
	}

	[Register ("SKPaymentDiscount", true)]
	public class SKPaymentDiscount : NSObject {
		protected internal SKPaymentDiscount (NativeHandle handle) : base (handle) { }
		public string Identifier => CoreFoundation.CFString.FromHandle (Objc.State<Dictionary<string, nint>> (Handle) ["identifier"]);
	}
}
