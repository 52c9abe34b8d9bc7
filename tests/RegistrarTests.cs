/*
 * Checks the registrar's type table and protocol-wrapper map, and that a native alloc/init of the
 * delegate class gets exactly one managed peer. The assembly attribute turns off parallel test
 * runs because the tests share static SDK and store state.
 */
using System;
using System.Collections.Generic;
using Maui.FenmeVel.iOS;
using ObjCRuntime;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Maui.FenmeVel.iOS.Tests {
	public class RegistrarTests {
		readonly IManagedRegistrar registrar = new __Registrar__ ();

		[Fact]
		public void TypeIndicesGoBothWays ()
		{
			uint count = 0;
			// Walks indices until LookupType returns a zero handle. Each index must map back to
			// itself through LookupTypeId.
			for (uint i = 0; registrar.LookupType (i).Value != IntPtr.Zero; i++, count++)
				Assert.Equal (i, registrar.LookupTypeId (registrar.LookupType (i)));
			// 50 types are registered, so index 50 is already past the end.
			Assert.Equal (50u, count);
			Assert.Equal (IntPtr.Zero, registrar.LookupType (50).Value);
			// A type that was never registered maps to uint.MaxValue.
			Assert.Equal (uint.MaxValue, registrar.LookupTypeId (typeof (string).TypeHandle));
		}

		[Fact]
		public void ProtocolsMapToTheirWrappers ()
		{
			var wrappers = new Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> ();
			registrar.RegisterWrapperTypes (wrappers);
			// Only the two delegate protocols have wrappers.
			Assert.Equal (2, wrappers.Count);
			Assert.Equal ("PurchasesOrchestratorDelegateWrapper", Type.GetTypeFromHandle (wrappers [typeof (IPurchasesOrchestratorDelegate).TypeHandle]).Name);
			Assert.Equal ("RCPurchasesDelegateWrapper", Type.GetTypeFromHandle (wrappers [typeof (IRCPurchasesDelegate).TypeHandle]).Name);
		}
	}
}

namespace Maui.FenmeVel.iOS.Tests {
	public class RuntimeTests {
		[Fact]
		public void ANativeInitOfTheDelegateClassGetsOneManagedPeer ()
		{
			var allocated = Objc.SendHandle (Class.GetHandle (typeof (RCPurchasesDelegate)), "alloc");
			Assert.Equal (allocated, Objc.SendHandle (allocated, "init"));
			// After init, the handle has a managed object attached.
			Assert.Equal (1, Runtime.HasNSObject (allocated));
			var peer = Assert.IsType<RCPurchasesDelegate> (Runtime.GetNSObject<Foundation.NSObject> (allocated));
			Assert.Equal (allocated, (IntPtr) peer.Handle);
			// A second init returns the same handle and keeps the same peer rather than making
			// another.
			Assert.Equal (allocated, Objc.SendHandle (allocated, "init"));
			Assert.Same (peer, Runtime.GetNSObject<Foundation.NSObject> (allocated));
		}
	}
}
