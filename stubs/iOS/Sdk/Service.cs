// Stand-in for the native purchases SDK's service side (RCPurchases and its helpers): registration, the shared instance, completions and the delegate.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ObjCRuntime;

namespace Sdk {
	static unsafe partial class Service {
		/// <summary>The configured RCPurchases, 0 before configure.</summary>
		internal static nint Shared;

		/// <summary>What the delegate last heard of the customer: the user and the purchases active then.</summary>
		static string lastInfo;

		/// <summary>An RCPurchases object: its configuration, its (weak) delegate and its helpers.</summary>
		sealed class Instance {
			public Settings Settings;
			public nint Delegate;
			public nint Attribution;
			public nint AdTracker;
		}

		/// <summary>Defines the SDK's service classes.</summary>
		internal static void Register ()
		{
			RegisterConfigure ();
			RegisterPurchases ();
			RegisterOffers ();
			RegisterLog ();
			RegisterTracking ();
		}

		static User User => Store.CurrentUser;

		/// <summary>An init: the object takes its state and answers itself.</summary>
		static nint Init (nint self, object state)
		{
			Objc.Get (self).State = state;
			return self;
		}

		static nint Info () => Objects.CustomerInfo (User);

		static nint DelegateOf (nint purchases) => Objc.State<Instance> (purchases)?.Delegate ?? 0;

		/// <summary>Tells the delegate of the shared instance the customer info when it differs from what it last heard.</summary>
		static void Changed ()
		{
			var seen = Seen ();
			if (seen == lastInfo)
				return;
			lastInfo = seen;
			Tell (Shared);
		}

		static string Seen () => User.Id + "|" + string.Join (",", User.Purchases.Where (p => !p.Refunded).Select (p => p.TransactionId + (p.IsActive ? "" : "-")));

		/// <summary>Tells the delegate of an RCPurchases the current customer info, where it listens.</summary>
		static void Tell (nint purchases)
		{
			var d = DelegateOf (purchases);
			if (d == 0 || !Objc.RespondsTo (d, "purchases:receivedUpdatedCustomerInfo:"))
				return;
			Log (Level.Debug, "Sending updated customer info to the delegate");
			Objc.Send (d, "purchases:receivedUpdatedCustomerInfo:", purchases, Info ());
		}

		/// <summary>An error of the SDK, logged at error level.</summary>
		static nint Fail (long code, string message, [CallerFilePath] string file = null, [CallerMemberName] string function = null, [CallerLineNumber] int line = 0)
		{
			Log (Level.Error, message, file, function, line);
			return Objects.Error (code, message, null, file, function);
		}

		// Completion blocks, called through their invoke pointer with their own signature.

		static BlockLiteral* Block (nint block) => (BlockLiteral*) block;

		static void Complete (nint block) => ((delegate* unmanaged<IntPtr, void>) Block (block)->Invoke) (block);

		static void Complete (nint block, nint a) => ((delegate* unmanaged<IntPtr, nint, void>) Block (block)->Invoke) (block, a);

		static void Complete (nint block, nint a, nint b) => ((delegate* unmanaged<IntPtr, nint, nint, void>) Block (block)->Invoke) (block, a, b);

		static void Complete (nint block, nint a, byte b, nint c) => ((delegate* unmanaged<IntPtr, nint, byte, nint, void>) Block (block)->Invoke) (block, a, b, c);

		static void Complete (nint block, nint a, nint b, nint c, byte d) => ((delegate* unmanaged<IntPtr, nint, nint, nint, byte, void>) Block (block)->Invoke) (block, a, b, c, d);
	}
}
