// Stand-in for the .NET for iOS framework assembly: Foundation's value classes as plain native
// objects holding their value, with only the members used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSString", true)]
	public class NSString : NSObject {
		public NSString (string str) : base ((NativeHandle) Objc.New ("NSString", str ?? throw new ArgumentNullException (nameof (str)))) { }
		protected internal NSString (NativeHandle handle) : base (handle) { }
		public override bool Equals (object obj) => obj is NSString s && s.ToString () == ToString ();
		public override int GetHashCode () => ToString ().GetHashCode ();
	}

	[Register ("NSNumber", true)]
	public class NSNumber : NSObject {
		protected NSNumber (NativeHandle handle) : base (handle) { }
		public NSNumber (long value) : base ((NativeHandle) Objc.New ("NSNumber", value)) { }
	}

	[Register ("NSDecimalNumber", true)]
	public class NSDecimalNumber : NSNumber {
		protected internal NSDecimalNumber (NativeHandle handle) : base (handle) { }
		public override string ToString () => ((decimal) Objc.Get (Handle).State).ToString (CultureInfo.InvariantCulture);
	}

	/// <summary>Foundation's decimal: an exponent, a length, a sign and eight 16-bit mantissa words.</summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct NSDecimal {
		public int fields;
		public ushort m1, m2, m3, m4, m5, m6, m7, m8;

		public static explicit operator NSDecimal (decimal value)
		{
			var bits = decimal.GetBits (value);
			var w = new ushort [6];
			for (int i = 0; i < 6; i++)
				w [i] = (ushort) (bits [i / 2] >> (16 * (i % 2)));
			int length = 6;
			while (length > 0 && w [length - 1] == 0)
				length--;
			int scale = (bits [3] >> 16) & 0xff;
			bool negative = bits [3] < 0;
			return new NSDecimal {
				fields = ((-scale) & 0xff) | (length << 8) | (negative ? 1 << 12 : 0),
				m1 = w [0], m2 = w [1], m3 = w [2], m4 = w [3], m5 = w [4], m6 = w [5],
			};
		}

		public static explicit operator decimal (NSDecimal value)
		{
			int exponent = (sbyte) (value.fields & 0xff);
			bool negative = (value.fields & (1 << 12)) != 0;
			int lo = value.m1 | (value.m2 << 16), mid = value.m3 | (value.m4 << 16), hi = value.m5 | (value.m6 << 16);
			var d = new decimal (lo, mid, hi, negative, (byte) Math.Max (0, -exponent));
			for (int i = 0; i < exponent; i++)
				d *= 10;
			return d;
		}

		public override string ToString () => ((decimal) this).ToString (CultureInfo.InvariantCulture);
	}

	[Register ("NSDate", true)]
	public class NSDate : NSObject {
		static readonly DateTime reference = new DateTime (2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		protected internal NSDate (NativeHandle handle) : base (handle) { }
		public double SecondsSinceReferenceDate => (double) Objc.Get (Handle).State;
		public static explicit operator DateTime (NSDate date) => reference.AddSeconds (date.SecondsSinceReferenceDate);
	}

	[Register ("NSURL", true)]
	public class NSUrl : NSObject {
		protected internal NSUrl (NativeHandle handle) : base (handle) { }
	}

	[Register ("NSLocale", true)]
	public class NSLocale : NSObject {
		protected internal NSLocale (NativeHandle handle) : base (handle) { }
	}

	[Register ("NSNumberFormatter", true)]
	public class NSNumberFormatter : NSObject {
		protected internal NSNumberFormatter (NativeHandle handle) : base (handle) { }
	}

	[Register ("NSUserDefaults", true)]
	public class NSUserDefaults : NSObject {
		protected internal NSUserDefaults (NativeHandle handle) : base (handle) { }
	}

	/// <summary>An NSError: domain, code and the userInfo dictionary.</summary>
	public sealed class ErrorState {
		public string Domain;
		public nint Code;
		public nint UserInfo;
	}

	[Register ("NSError", true)]
	public class NSError : NSObject {
		protected internal NSError (NativeHandle handle) : base (handle) { }
		ErrorState State => (ErrorState) Objc.Get (Handle).State;
		public nint Code => State.Code;
		public string Domain => State.Domain;
		public NSDictionary UserInfo => Runtime.GetNSObject<NSDictionary> (State.UserInfo);
		public string LocalizedDescription => (UserInfo? [new NSString ("NSLocalizedDescription")])?.ToString ();
		public override string ToString () => $"Error Domain={Domain} Code={Code} \"{LocalizedDescription}\"";
	}

	[Register ("NSArray", true)]
	public class NSArray : NSObject {
		protected internal NSArray (NativeHandle handle) : base (handle) { }
		internal nint [] Items => (nint []) Objc.Get (Handle).State;
		public nuint Count => (nuint) Items.Length;
		public T GetItem<T> (nuint index) where T : NSObject => Runtime.GetNSObject<T> (Items [(int) index]);
		public static NSArray FromStrings (params string [] items) => new NSArray ((NativeHandle) Objc.New ("NSArray", items.Select (s => (nint) CoreFoundation.CFString.CreateNative (s)).ToArray ()));
		public static T [] ArrayFromHandle<T> (NativeHandle handle) where T : NSObject => handle == NativeHandle.Zero ? null : ((nint []) Objc.Get (handle).State).Select (h => Runtime.GetNSObject<T> (h)).ToArray ();
	}

	public sealed class NSArray<T> : NSArray where T : NSObject {
		internal NSArray (NativeHandle handle) : base (handle) { }
		public T this [nuint index] => GetItem<T> (index);
		public T [] ToArray () => ArrayFromHandle<T> (Handle);
	}

	[Register ("NSSet", true)]
	public class NSSet : NSObject {
		protected internal NSSet (NativeHandle handle) : base (handle) { }
		public nuint Count => (nuint) ((nint []) Objc.Get (Handle).State).Length;
	}

	public sealed class NSSet<T> : NSSet where T : NSObject {
		internal NSSet (NativeHandle handle) : base (handle) { }
		public T [] ToArray () => NSArray.ArrayFromHandle<T> (Handle);
	}

	/// <summary>An NSDictionary's entries, keys compared by value as Foundation's isEqual: does.</summary>
	public sealed class DictionaryState {
		public readonly List<KeyValuePair<nint, nint>> Entries = new ();
		public nint Get (nint key) => Entries.FirstOrDefault (e => Objc.IsEqual (e.Key, key)).Value;
	}

	[Register ("NSDictionary", true)]
	public class NSDictionary : NSObject {
		protected internal NSDictionary (NativeHandle handle) : base (handle) { }
		internal DictionaryState State => (DictionaryState) Objc.Get (Handle).State;
		public nuint Count => (nuint) State.Entries.Count;
		public NSObject [] Keys => State.Entries.Select (e => Runtime.GetNSObject (e.Key)).ToArray ();
		public NSObject ObjectForKey (NSObject key) => Runtime.GetNSObject (State.Get (key.Handle));
		public NSObject this [NSObject key] => ObjectForKey (key);
		public bool ContainsKey (NSObject key) => State.Get (key.Handle) != 0;
	}

	public sealed class NSDictionary<TKey, TValue> : NSDictionary where TKey : NSObject where TValue : NSObject {
		internal NSDictionary (NativeHandle handle) : base (handle) { }

		public NSDictionary (TKey [] keys, TValue [] values) : base ((NativeHandle) Objc.New ("NSDictionary", new DictionaryState ()))
		{
			for (int i = 0; i < keys.Length; i++)
				State.Entries.Add (new (keys [i].Handle, values [i].Handle));
		}

		public new TKey [] Keys => State.Entries.Select (e => Runtime.GetNSObject<TKey> (e.Key)).ToArray ();
		public TValue [] Values => State.Entries.Select (e => Runtime.GetNSObject<TValue> (e.Value)).ToArray ();
		public TValue this [TKey key] => Runtime.GetNSObject<TValue> (State.Get (key.Handle));
	}
}
