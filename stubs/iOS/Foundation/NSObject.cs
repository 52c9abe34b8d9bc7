// Stand-in for the .NET for iOS framework assembly: NSObject and the Foundation attributes.
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation {
	public sealed class NSObjectFlag {
		public static readonly NSObjectFlag Empty = null;
	}

	public interface INSObjectFactory { }

	[Register ("NSObject", true)]
	public unsafe class NSObject : INativeObject, IDisposable {
		protected NativeHandle handle;
		protected Flags flags;
		objc_super* super;

		[Flags]
		protected internal enum Flags : byte {
			NativeRef = 2,
		}

		/// <summary>Allocates the native object of this managed type's class; an init follows.</summary>
		protected NSObject (NSObjectFlag x)
		{
			handle = Objc.Alloc (Objc.ClassFor (GetType ()));
			Runtime.Register (this);
		}

		/// <summary>An app's own object: the root class's init answers the alloc itself.</summary>
		public NSObject () : this (NSObjectFlag.Empty) { }

		protected internal NSObject (NativeHandle handle)
		{
			this.handle = handle;
			Runtime.Register (this);
		}

		protected NSObject (NativeHandle handle, bool owns) : this (handle) { }

		public NativeHandle Handle => handle;

		public virtual NativeHandle ClassHandle => Class.GetHandle ("NSObject");

		protected internal bool IsDirectBinding { get; set; } = true;

		public NativeHandle SuperHandle {
			get {
				if (handle == NativeHandle.Zero)
					throw new ObjectDisposedException (GetType ().Name);
				if (super is null)
					super = (objc_super*) Marshal.AllocHGlobal (sizeof (objc_super));
				super->Receiver = handle;
				super->SuperClass = ClassHandle;
				return (IntPtr) super;
			}
		}

		protected void InitializeHandle (NativeHandle handle, string initSelector)
		{
			if (handle == NativeHandle.Zero)
				throw new Exception ($"Could not initialize an instance of the type '{GetType ().FullName}': the native '{initSelector}' method returned nil.");
			this.handle = handle;
			Runtime.Register (this);
		}

		public override string ToString () => Objc.Get (handle)?.State?.ToString () ?? base.ToString ();

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }
	}

	public enum ArgumentSemantic {
		None = -1,
		Assign = 0,
		Copy = 1,
		Retain = 2,
		Weak = 3,
		Strong = Retain,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name, bool isWrapper) { Name = name; IsWrapper = isWrapper; }
		public RegisterAttribute (string name) : this (name, false) { }
		public string Name { get; }
		public bool IsWrapper { get; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class ExportAttribute : Attribute {
		public ExportAttribute (string selector) { Selector = selector; }
		public ExportAttribute (string selector, ArgumentSemantic semantic) : this (selector) { ArgumentSemantic = semantic; }
		public string Selector { get; }
		public ArgumentSemantic ArgumentSemantic { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class ProtocolAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ModelAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class OptionalMemberAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Interface, AllowMultiple = true)]
	public sealed class ProtocolMemberAttribute : Attribute {
		public bool IsRequired { get; set; }
		public bool IsProperty { get; set; }
		public bool IsStatic { get; set; }
		public string Name { get; set; }
		public string Selector { get; set; }
		public Type [] ParameterType { get; set; }
		public bool [] ParameterByRef { get; set; }
		public Type [] ParameterBlockProxy { get; set; }
		public Type PropertyType { get; set; }
		public string GetterSelector { get; set; }
		public ArgumentSemantic ArgumentSemantic { get; set; }
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute {
		public bool Conditional { get; set; }
	}

	public class ModelNotImplementedException : Exception {
		public ModelNotImplementedException () : base ("The model member is not implemented: override it in a subclass.") { }
	}

	public class You_Should_Not_Call_base_In_This_Method : Exception {
		public You_Should_Not_Call_base_In_This_Method () : base ("An override of this model method must not call the base.") { }
	}
}
