// Stand-in for the Objective-C runtime: the root class, and native classes made for managed types
// (bound classes by their registered name, and an app's own subclasses with their exported members).
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime {
	static unsafe partial class Objc {
		static void DefineRoot ()
		{
			DefineClass ("NSObject", null)
				.DefStatic ("alloc", (nint cls) => Alloc (ClassAt (cls)))
				.Def ("init", (nint self) => self)
				.Def ("hash", (nint self) => (nuint) self);
			foreach (var name in new [] { "NSString", "NSNumber", "NSArray", "NSDictionary", "NSSet", "NSDate", "NSURL", "NSError", "NSLocale", "NSNumberFormatter", "NSUserDefaults", "SKProduct", "SKProductDiscount", "SKStorefront", "SKPaymentDiscount" })
				DefineClass (name);
			DefineClass ("NSDecimalNumber", "NSNumber");
		}

		public static bool IsEqual (nint a, nint b)
		{
			if (a == b)
				return true;
			var x = Get (a)?.State;
			var y = Get (b)?.State;
			return x is not null && (x is string || x is decimal || x.GetType ().IsPrimitive) && x.Equals (y);
		}

		/// <summary>The native class of a managed type, made on first use for types the app registers.</summary>
		public static NClass ClassFor (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			if (type == typeof (NSObject))
				return FindClass ("NSObject");
			if (reg is not null && reg.IsWrapper)
				return FindClass (reg.Name) ?? throw new InvalidOperationException ("no native class " + reg.Name);
			var name = reg?.Name ?? type.FullName.Replace ('.', '_').Replace ('+', '_');
			lock (gate) {
				if (classesByName.TryGetValue (name, out var known))
					return known;
			}
			var super = ClassFor (type.BaseType);
			var cls = DefineClass (name, super.Name);
			cls.Managed = type;
			bool model = type.IsDefined (typeof (ModelAttribute), false);
			foreach (var m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				var export = m.GetCustomAttribute<ExportAttribute> (false) ?? m.GetBaseDefinition ().GetCustomAttribute<ExportAttribute> (false);
				// A model's optional members answer only where an app's subclass overrides them.
				if (export is null || (model && m.DeclaringType == type))
					continue;
				cls.Methods [export.Selector] = ExportedMethod (m, export.Selector);
			}
			foreach (var c in type.GetConstructors (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				var export = c.GetCustomAttribute<ExportAttribute> (false);
				var callback = type.GetNestedType ("__Registrar_Callbacks__", BindingFlags.NonPublic)?
					.GetMethods (BindingFlags.Static | BindingFlags.Public).FirstOrDefault (x => x.Name.EndsWith ("__ctor"));
				if (export is not null && callback is not null)
					cls.Methods [export.Selector] = RegistrarInit (type, callback);
			}
			return cls;
		}

		/// <summary>A native init of a managed-registered class: the registrar's entry point builds the managed object.</summary>
		static NMethod RegistrarInit (Type type, MethodInfo callback)
		{
			var symbol = callback.GetCustomAttribute<UnmanagedCallersOnlyAttribute> ().EntryPoint;
			return new NMethod {
				Params = Type.EmptyTypes,
				Return = typeof (nint),
				Invoke = (self, args) => {
					var fn = (delegate* unmanaged<nint, nint, byte*, nint*, NativeHandle>) Runtime.RegistrarFor (type.Assembly).LookupUnmanagedFunction (symbol, -1);
					byte callSuper = 0;
					nint exception = 0;
					var ret = fn (self, Sel ("init"), &callSuper, &exception);
					if (exception != 0)
						throw (Exception) GCHandle.FromIntPtr (exception).Target;
					return callSuper != 0 ? self : ret.Handle;
				},
			};
		}

		/// <summary>An exported member of a managed class, called on the object's managed peer.</summary>
		static NMethod ExportedMethod (MethodInfo m, string selector)
		{
			var ps = m.GetParameters ();
			// A member that implements a protocol member finds its block proxies on the protocol.
			var proxies = m.DeclaringType.GetInterfaces ().SelectMany (x => x.GetCustomAttributes<ProtocolMemberAttribute> ()).FirstOrDefault (p => p.Selector == selector)?.ParameterBlockProxy;
			return new NMethod {
				Params = ps.Select (p => NativeType (p.ParameterType)).ToArray (),
				Return = NativeType (m.ReturnType),
				Invoke = (self, args) => {
					var peer = Runtime.GetNSObject (self);
					var values = new object [ps.Length];
					for (int i = 0; i < ps.Length; i++)
						values [i] = Runtime.ToManaged (args [i], ps [i].ParameterType, ps [i].GetCustomAttribute<BlockProxyAttribute> ()?.Type ?? proxies? [i]);
					return Runtime.ToNative (m.Invoke (peer, values));
				},
			};
		}

		static Type NativeType (Type t)
		{
			if (t == typeof (void) || t == typeof (double) || t == typeof (NSDecimal))
				return t;
			if (t == typeof (bool))
				return typeof (byte);
			return typeof (nint);
		}
	}
}
