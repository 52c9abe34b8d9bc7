using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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
			for (uint i = 0; registrar.LookupType (i).Value != IntPtr.Zero; i++, count++)
				Assert.Equal (i, registrar.LookupTypeId (registrar.LookupType (i)));
			Assert.Equal (50u, count);
			Assert.Equal (IntPtr.Zero, registrar.LookupType (50).Value);
			Assert.Equal (uint.MaxValue, registrar.LookupTypeId (typeof (string).TypeHandle));
		}

		[Fact]
		public void ProtocolsMapToTheirWrappers ()
		{
			var wrappers = new Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> ();
			registrar.RegisterWrapperTypes (wrappers);
			Assert.Equal (2, wrappers.Count);
			Assert.Equal ("PurchasesOrchestratorDelegateWrapper", Type.GetTypeFromHandle (wrappers [typeof (IPurchasesOrchestratorDelegate).TypeHandle]).Name);
			Assert.Equal ("RCPurchasesDelegateWrapper", Type.GetTypeFromHandle (wrappers [typeof (IRCPurchasesDelegate).TypeHandle]).Name);
		}
	}
}

namespace Maui.FenmeVel.iOS.Tests {
	public class RuntimeTests {
		[Fact]
		public void PeersAreReusedAndBuiltAsTheMostDerivedRegisteredType ()
		{
			var offerings = Device.Configure ().Offerings ();
			Assert.Same (offerings.Current, offerings.Current);
			var native = Objc.New ("RCOffering", null);
			Assert.IsType<RCOffering> (Runtime.GetNSObject<Foundation.NSObject> (native));
			Assert.Null (Runtime.GetNSObject<RCOffering> (IntPtr.Zero));
		}

		[Fact]
		public void ANativeInitOfTheDelegateClassGoesThroughTheRegistrarsEntryPoint ()
		{
			IManagedRegistrar registrar = new __Registrar__ ();
			var callback = typeof (RCPurchasesDelegate).GetNestedType ("__Registrar_Callbacks__", BindingFlags.NonPublic).GetMethods ().Single (m => m.IsStatic && m.DeclaringType.Name == "__Registrar_Callbacks__");
			var symbol = callback.GetCustomAttribute<UnmanagedCallersOnlyAttribute> ().EntryPoint;
			Assert.Equal (callback.MethodHandle.GetFunctionPointer (), registrar.LookupUnmanagedFunction (symbol, 0));
			Assert.Equal (-1, registrar.LookupUnmanagedFunction ("no_such_symbol", 0));

			var allocated = Objc.SendHandle (Class.GetHandle (typeof (RCPurchasesDelegate)), "alloc");
			Assert.Equal (allocated, Objc.SendHandle (allocated, "init"));
			var listener = new Listener ();
			Assert.Equal (1, Runtime.HasNSObject (listener.Handle));
			Assert.Equal ((IntPtr) listener.Handle, Objc.SendHandle (listener.Handle, "init"));
		}
	}
}
