// Stand-in for the .NET for iOS runtime: managed peers of native objects, built through the
// binding assembly's registrar, and the conversions between native and managed values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;

namespace ObjCRuntime {
	public static class Runtime {
		static readonly object gate = new ();
		static readonly Dictionary<Assembly, IManagedRegistrar> registrars = new ();
		static readonly Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> wrapperTypes = new ();
		// The framework's own classes by native name, then those of each assembly's registrar.
		static readonly Dictionary<string, Type> registeredTypes = typeof (NSObject).Assembly.GetTypes ()
			.Where (t => t.IsDefined (typeof (RegisterAttribute), false)).ToDictionary (t => t.GetCustomAttribute<RegisterAttribute> (false).Name);

		public static bool IsARM64CallingConvention => RuntimeInformation.ProcessArchitecture == Architecture.Arm64;

		/// <summary>The registrar of an assembly, which also makes its types known by native class name.</summary>
		internal static IManagedRegistrar RegistrarFor (Assembly assembly)
		{
			lock (gate) {
				if (registrars.TryGetValue (assembly, out var known))
					return known;
				var type = assembly.GetType ("ObjCRuntime.__Registrar__");
				var registrar = type is null ? null : (IManagedRegistrar) Activator.CreateInstance (type);
				registrars [assembly] = registrar;
				if (registrar is not null) {
					registrar.RegisterWrapperTypes (wrapperTypes);
					for (uint i = 0; ; i++) {
						var handle = registrar.LookupType (i);
						if (handle.Value == IntPtr.Zero)
							break;
						var t = Type.GetTypeFromHandle (handle);
						var reg = t.GetCustomAttribute<RegisterAttribute> (false);
						if (reg is not null && !t.IsInterface)
							registeredTypes.TryAdd (reg.Name, t);
					}
				}
				return registrar;
			}
		}

		internal static void Register (NSObject obj)
		{
			var o = Objc.Get (obj.Handle);
			if (o is not null && (o.Peer is null || o.Peer is BaseWrapper))
				o.Peer = obj;
		}

		public static T GetNSObject<T> (IntPtr ptr) where T : NSObject => (T) GetNSObject (ptr, typeof (T));

		public static NSObject GetNSObject (IntPtr ptr) => GetNSObject (ptr, typeof (NSObject));

		internal static NSObject GetNSObject (IntPtr ptr, Type type)
		{
			if (ptr == IntPtr.Zero)
				return null;
			var o = Objc.Get (ptr);
			if (o?.Peer is not null && type.IsInstanceOfType (o.Peer))
				return o.Peer;
			RegistrarFor (type.Assembly);
			// The most derived managed type registered for the object's native class, where it fits.
			for (var c = o?.Class; c is not null; c = c.Super) {
				Type t = c.Managed;
				lock (gate)
					if (t is null)
						registeredTypes.TryGetValue (c.Name, out t);
				if (t is not null && type.IsAssignableFrom (t) && !t.IsAbstract) {
					type = t;
					break;
				}
			}
			var registrar = RegistrarFor (type.Assembly);
			INativeObject obj = null;
			if (registrar is not null && registrar.LookupTypeId (type.TypeHandle) is var id && id != uint.MaxValue)
				obj = registrar.ConstructNSObject (registrar.LookupType (id), ptr);
			obj ??= (INativeObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { (NativeHandle) ptr }, null);
			return (NSObject) obj;
		}

		public static T GetINativeObject<T> (IntPtr ptr, bool owns) where T : class, INativeObject
		{
			if (ptr == IntPtr.Zero)
				return null;
			// An existing peer comes back as it is and owns is not acted on anywhere in this stub,
			// where the real runtime releases the extra native reference that an owned handle
			// brings.
			if (Objc.Get (ptr)?.Peer is T peer)
				return peer;
			if (!typeof (T).IsInterface)
				return (T) (INativeObject) GetNSObject (ptr, typeof (T));
			var registrar = RegistrarFor (typeof (T).Assembly);
			RuntimeTypeHandle wrapper;
			lock (gate)
				wrapper = wrapperTypes [typeof (T).TypeHandle];
			return (T) registrar.ConstructINativeObject (wrapper, ptr, owns);
		}

		public static byte HasNSObject (NativeHandle ptr) => (byte) (Objc.Get (ptr)?.Peer is null ? 0 : 1);

		public static IntPtr AllocGCHandle (object value) => GCHandle.ToIntPtr (GCHandle.Alloc (value));

		public static void TryReleaseINativeObject (INativeObject obj) { }

		/// <summary>A native argument as the managed parameter type declares it.</summary>
		internal static object ToManaged (object value, Type type, Type blockProxy)
		{
			if (value is not nint h)
				return value is byte b && type == typeof (bool) ? b != 0 : value;
			if (blockProxy is not null)
				return blockProxy.GetMethod ("Create", BindingFlags.Static | BindingFlags.Public).Invoke (null, new object [] { (IntPtr) h });
			if (type == typeof (string))
				return CFString.FromHandle (h);
			if (type.IsEnum)
				return Enum.ToObject (type, (long) h);
			if (typeof (NSObject).IsAssignableFrom (type))
				return GetNSObject (h, type);
			if (type.IsInterface && typeof (INativeObject).IsAssignableFrom (type))
				return typeof (Runtime).GetMethod (nameof (GetINativeObject)).MakeGenericMethod (type).Invoke (null, new object [] { (IntPtr) h, false });
			if (type == typeof (nuint))
				return (nuint) h;
			return h;
		}

		/// <summary>A managed return value as native code reads it.</summary>
		internal static object ToNative (object value) => value switch {
			bool b => (byte) (b ? 1 : 0),
			string s => (nint) CFString.CreateNative (s),
			INativeObject o => (nint) o.Handle,
			Enum e => (nint) Convert.ToInt64 (e),
			_ => value,
		};
	}
}
