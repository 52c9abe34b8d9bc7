// Stand-in for the iOS binding generator: turns the API definitions (AdditionalFiles) into the bound classes.
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Bgen {
	/// <summary>
	/// Runs as a Roslyn incremental source generator over the compilation's .cs AdditionalFiles;
	/// the public binding generator is instead a separate tool that the build invokes.
	/// </summary>
	[Generator]
	public class BindingGenerator : IIncrementalGenerator {
		public void Initialize (IncrementalGeneratorInitializationContext context)
		{
			var files = context.AdditionalTextsProvider.Where (f => f.Path.EndsWith (".cs")).Collect ();
			context.RegisterSourceOutput (context.CompilationProvider.Combine (files), (spc, input) => new Emitter (spc, input.Left, input.Right).Run ());
		}
	}

	enum MappingKind { Void, String, Object, Protocol, StringArray, ObjectArray, Enum, Bool, Value, Decimal, Block, Unmapped }

	// A definition type: its kind, its name in the bound code, the Messaging token, an array's element (or a block's trampoline suffix).
	class DefinitionType {
		public MappingKind Kind; public string Name; public string Token; public string Element;
		public DefinitionType (MappingKind kind, string name, string token, string element = null) { Kind = kind; Name = name; Token = token; Element = element; }
	}

	class Arg {
		public DefinitionType Type; public string Name; public bool NullAllowed;
		public Arg (DefinitionType type, string name, bool nullAllowed) { Type = type; Name = name; NullAllowed = nullAllowed; }
		public string Plain => Name.TrimStart ('@');
	}

	class Emitter {
		const string Impl = "[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]";
		const string Direct = "IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;";
#pragma warning disable RS2008 // no release tracking for a build-time stand-in
		static readonly DiagnosticDescriptor Unmapped = new DiagnosticDescriptor ("BGEN001", "Definition member not bound", "{0}", "bgen", DiagnosticSeverity.Warning, true);

		readonly SourceProductionContext context;
		readonly Compilation compilation;
		readonly List<SyntaxTree> trees;
		readonly HashSet<string> existing;
		readonly List<(ITypeSymbol Type, string Suffix)> trampolines = new List<(ITypeSymbol, string)> ();
		readonly List<string> declarations = new List<string> ();
		SemanticModel model;

		public Emitter (SourceProductionContext context, Compilation compilation, ImmutableArray<AdditionalText> files)
		{
			this.context = context;
			var options = compilation.SyntaxTrees.FirstOrDefault ()?.Options as CSharpParseOptions;
			trees = files.Select (f => CSharpSyntaxTree.ParseText (f.GetText (context.CancellationToken), options, f.Path)).ToList ();
			// The definitions join the compilation only to bind their type names; their interfaces stand for the classes made here.
			this.compilation = compilation.AddSyntaxTrees (trees);
			existing = new HashSet<string> (compilation.GetTypeByMetadataName ("ApiDefinitions.Messaging")?.GetMembers ().Select (m => m.Name) ?? Enumerable.Empty<string> ());
			var sds = this.compilation.GetTypeByMetadataName ("ObjCRuntime.Trampolines")?.GetTypeMembers ().Where (t => t.Name.StartsWith ("SD")) ?? Enumerable.Empty<INamedTypeSymbol> ();
			foreach (var sd in sds)
				foreach (var a in sd.GetMembers ("Invoke").SelectMany (m => m.GetAttributes ()))
					if (a.AttributeClass?.Name == "UserDelegateTypeAttribute" && a.ConstructorArguments.FirstOrDefault ().Value is ITypeSymbol type)
						trampolines.Add ((type, sd.Name.Substring (2)));
		}

		public void Run ()
		{
			foreach (var tree in trees) {
				model = compilation.GetSemanticModel (tree);
				foreach (var iface in tree.GetRoot ().DescendantNodes ().OfType<InterfaceDeclarationSyntax> ()) {
					var baseType = Attr (iface.AttributeLists, "BaseType");
					// Only interfaces carrying [BaseType] yield a class here; an interface marked
					// only [Protocol] produces nothing in this stub, whereas the public generator
					// emits protocol interfaces and wrapper classes for it.
					if (baseType != null)
						context.AddSource (iface.Identifier.ValueText + ".g.cs", Class (iface, baseType));
				}
			}
			if (declarations.Count > 0)
				context.AddSource ("ApiDefinitions.Messaging.g.cs", "using System;\nusing System.Runtime.InteropServices;\nusing Foundation;\nusing ObjCRuntime;\n\nnamespace ApiDefinitions {\n\tstatic internal partial class Messaging {\n" + string.Join ("\n", declarations) + "\t}\n}\n");
		}

		static AttributeSyntax Attr (SyntaxList<AttributeListSyntax> lists, string name) => lists.SelectMany (l => l.Attributes).FirstOrDefault (a => {
			var s = a.Name.ToString ();
			s = s.Substring (s.LastIndexOf ('.') + 1);
			return s == name || s == name + "Attribute";
		});

		static string Literal (AttributeSyntax a) => ((LiteralExpressionSyntax) a.ArgumentList.Arguments [0].Expression).Token.ValueText;

		void Report (SyntaxNode node, string message) => context.ReportDiagnostic (Diagnostic.Create (Unmapped, Location.Create (node.SyntaxTree.FilePath, node.Span, node.GetLocation ().GetLineSpan ().Span), message));

		string Class (InterfaceDeclarationSyntax iface, AttributeSyntax baseType)
		{
			var name = iface.Identifier.ValueText;
			var args = baseType.ArgumentList?.Arguments ?? default;
			var native = args.FirstOrDefault (a => a.NameEquals?.Name.Identifier.ValueText == "Name")?.Expression is LiteralExpressionSyntax l ? l.Token.ValueText : name;
			var ns = iface.Ancestors ().OfType<BaseNamespaceDeclarationSyntax> ().FirstOrDefault ()?.Name.ToString ();
			var members = new List<string> {
				$"\t\t{Impl}\n\t\tstatic readonly NativeHandle class_ptr = Class.GetHandle (\"{native}\");\n\n\t\tpublic override NativeHandle ClassHandle {{ get {{ return class_ptr; }} }}\n",
				$"\t\t{Impl}\n\t\t[EditorBrowsable (EditorBrowsableState.Advanced)]\n\t\tprotected {name} (NSObjectFlag t) : base (t)\n\t\t{{\n\t\t\t{Direct}\n\t\t}}\n",
				$"\t\t{Impl}\n\t\t[EditorBrowsable (EditorBrowsableState.Advanced)]\n\t\tprotected internal {name} (NativeHandle handle) : base (handle)\n\t\t{{\n\t\t\t{Direct}\n\t\t}}\n",
			};
			if (Attr (iface.AttributeLists, "DisableDefaultCtor") == null)
				members.Add ($"\t\t{Impl}\n\t\t[EditorBrowsable (EditorBrowsableState.Advanced)]\n\t\t[Export (\"init\")]\n\t\tpublic {name} () : base (NSObjectFlag.Empty)\n\t\t{{\n\t\t\t{Direct}\n" +
					"\t\t\tif (IsDirectBinding) {\n\t\t\t\tInitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle (\"init\")), \"init\");\n" +
					"\t\t\t} else {\n\t\t\t\tInitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle (\"init\")), \"init\");\n\t\t\t}\n\t\t}\n");
			var methods = iface.Members.OfType<MethodDeclarationSyntax> ().ToList ();
			members.AddRange (methods.Where (m => m.Identifier.ValueText == "Constructor").Select (m => Method (m, name)).Where (s => s != null));
			members.AddRange (methods.Where (m => m.Identifier.ValueText != "Constructor").OrderBy (m => m.Identifier.ValueText, System.StringComparer.Ordinal).Select (m => Method (m, name)).Where (s => s != null));
			members.AddRange (iface.Members.OfType<PropertyDeclarationSyntax> ().OrderBy (p => p.Identifier.ValueText, System.StringComparer.Ordinal).Select (Property).Where (s => s != null));
			// Members other than methods and properties are only reported as a warning and
			// skipped.
			foreach (var m in iface.Members.Where (m => !(m is MethodDeclarationSyntax) && !(m is PropertyDeclarationSyntax)))
				Report (m, $"{name}: member kind {m.Kind ()} is not bound");
			return "using System;\nusing System.ComponentModel;\nusing CoreFoundation;\nusing Foundation;\nusing ObjCRuntime;\nusing StoreKit;\n\n" +
				$"namespace {ns} {{\n\t[Register (\"{native}\", true)]\n\tpublic class {name} : NSObject {{\n" + string.Join ("\n", members) + "\t}\n}\n";
		}

		DefinitionType Classify (TypeSyntax syntax)
		{
			if (syntax is ArrayTypeSyntax array) {
				var element = Classify (array.ElementType);
				var kind = element.Kind == MappingKind.String ? MappingKind.StringArray : element.Kind == MappingKind.Object ? MappingKind.ObjectArray : MappingKind.Unmapped;
				return new DefinitionType (kind, syntax.ToString (), "NativeHandle", element.Name);
			}
			if (syntax is PredefinedTypeSyntax p && p.Keyword.IsKind (SyntaxKind.VoidKeyword))
				return new DefinitionType (MappingKind.Void, "void", "void");
			var type = model.GetTypeInfo (syntax).Type;
			var name = syntax.ToString ();
			switch (type?.SpecialType) {
			case SpecialType.System_String: return new DefinitionType (MappingKind.String, name, "NativeHandle");
			case SpecialType.System_Boolean: return new DefinitionType (MappingKind.Bool, name, "bool");
			case SpecialType.System_Double: return new DefinitionType (MappingKind.Value, name, "Double");
			case SpecialType.System_IntPtr: return new DefinitionType (MappingKind.Value, name, "IntPtr");
			case SpecialType.System_UIntPtr: return new DefinitionType (MappingKind.Value, name, "UIntPtr");
			}
			if (type?.TypeKind == TypeKind.Enum)
				return new DefinitionType (MappingKind.Enum, name, "IntPtr");
			if (type?.TypeKind == TypeKind.Delegate) {
				var tramp = trampolines.FirstOrDefault (x => SymbolEqualityComparer.Default.Equals (x.Type, type));
				return new DefinitionType (tramp.Suffix == null ? MappingKind.Unmapped : MappingKind.Block, type.ToDisplayString (SymbolDisplayFormat.FullyQualifiedFormat), "NativeHandle", tramp.Suffix);
			}
			if (type?.TypeKind == TypeKind.Interface && !type.DeclaringSyntaxReferences.Any (r => trees.Contains (r.SyntaxTree)))
				return new DefinitionType (MappingKind.Protocol, name, "NativeHandle");
			if (type?.Name == "NSDecimal")
				return new DefinitionType (MappingKind.Decimal, name, "NSDecimal");
			return new DefinitionType (type?.IsValueType == true ? MappingKind.Unmapped : MappingKind.Object, name, "NativeHandle");
		}

		// The statements of a member body: checks and conversions of the arguments, the message in both forms, cleanup.
		List<string> Body (DefinitionType ret, string selector, List<Arg> args, bool isStatic, bool ctor)
		{
			var checks = new List<string> ();
			var pre = new List<string> ();
			var post = new List<string> ();
			var blocks = new List<Arg> ();
			var values = new List<string> ();
			foreach (var a in args) {
				var n = a.Name;
				if (!a.NullAllowed && (a.Type.Kind == MappingKind.String || a.Type.Kind == MappingKind.StringArray || a.Type.Kind == MappingKind.ObjectArray || a.Type.Kind == MappingKind.Block))
					checks.AddRange (new [] { $"if ({n} is null)", $"\tObjCRuntime.ThrowHelper.ThrowArgumentNullException ({(a.Type.Kind == MappingKind.Block ? $"\"{a.Plain}\"" : $"nameof ({n})")});" });
				switch (a.Type.Kind) {
				case MappingKind.String:
					pre.Add ($"var native_{a.Plain} = CFString.CreateNative ({n});");
					post.Add ($"CFString.ReleaseNative (native_{a.Plain});");
					values.Add ($"native_{a.Plain}");
					break;
				case MappingKind.Object:
				case MappingKind.Protocol:
					pre.Add ($"var {a.Plain}__handle__ = {n}.{(a.NullAllowed ? "GetHandle ()" : $"GetNonNullHandle (nameof ({n}))")};");
					values.Add ($"{a.Plain}__handle__");
					break;
				case MappingKind.StringArray:
				case MappingKind.ObjectArray:
					pre.Add ($"var nsa_{a.Plain} = {(a.NullAllowed ? $"{n} is null ? null : " : "")}NSArray.{(a.Type.Kind == MappingKind.StringArray ? "FromStrings" : "FromNSObjects")} ({n});");
					post.Add ($"nsa_{a.Plain}{(a.NullAllowed ? "?" : "")}.Dispose ();");
					values.Add ($"nsa_{a.Plain}.GetHandle ()");
					break;
				case MappingKind.Block:
					pre.Add ($"BlockLiteral block_{a.Plain} = global::ObjCRuntime.Trampolines.SD{a.Type.Element}.{(a.NullAllowed ? "CreateNullableBlock" : "CreateBlock")} ({n});");
					blocks.Add (a);
					values.Add ($"(NativeHandle) (IntPtr) block_ptr_{a.Plain}");
					break;
				case MappingKind.Enum: values.Add ($"(nint) (long) {n}"); break;
				case MappingKind.Bool: values.Add ($"{n} ? (byte) 1 : (byte) 0"); break;
				default: values.Add (n); break;
				}
			}
			var useRet = ret.Kind != MappingKind.Void && !ctor && (ret.Kind == MappingKind.Decimal || post.Count > 0 || blocks.Count > 0 || (!isStatic && (ret.Kind == MappingKind.Object || ret.Kind == MappingKind.Protocol || ret.Kind == MappingKind.ObjectArray)));
			string Call (bool super, bool stret) => $"global::ApiDefinitions.Messaging.{Need (ret.Token, args, super, stret)} ({(isStatic ? "class_ptr" : super ? "this.SuperHandle" : "this.Handle")}, Selector.GetHandle (\"{selector}\"){string.Concat (values.Select (v => ", " + v))})";
			IEnumerable<string> Send (bool super)
			{
				if (ret.Kind == MappingKind.Decimal)
					return new [] { "if (global::ObjCRuntime.Runtime.IsARM64CallingConvention)", $"\tret = {Call (super, false)};", "else", $"\tret = {Call (super, true)};" };
				var call = Call (super, false);
				if (ctor)
					return new [] { $"InitializeHandle ({call}, \"{selector}\");" };
				switch (ret.Kind) {
				case MappingKind.String: call = $"CFString.FromHandle ({call})"; break;
				case MappingKind.Object: call = $"Runtime.GetNSObject<{ret.Name}> ({call})"; break;
				case MappingKind.Protocol: call = $"Runtime.GetINativeObject<{ret.Name}> ({call}, false)"; break;
				case MappingKind.ObjectArray: call = $"NSArray.ArrayFromHandle<{ret.Element}> ({call})"; break;
				case MappingKind.Enum: call = $"({ret.Name}) (long) {call}"; break;
				case MappingKind.Bool: call = $"{call} != 0"; break;
				}
				return new [] { (ret.Kind == MappingKind.Void ? "" : useRet ? "ret = " : "return ") + call + ";" };
			}
			var send = isStatic ? Send (false).ToList ()
				: new [] { "if (IsDirectBinding) {" }.Concat (Send (false).Select (s => "\t" + s)).Concat (new [] { "} else {" }).Concat (Send (true).Select (s => "\t" + s)).Concat (new [] { "}" }).ToList ();
			if (ctor)
				send.Insert (0, Direct);
			if (blocks.Count > 0)
				send = new [] { "try {" }.Concat (blocks.Select (b => $"\tBlockLiteral* block_ptr_{b.Plain} = {(b.NullAllowed ? $"{b.Name} is null ? null : " : "")}&block_{b.Plain};"))
					.Concat (send.Select (s => "\t" + s)).Concat (new [] { "} finally {" }).Concat (blocks.Select (b => $"\tblock_{b.Plain}.Dispose ();")).Concat (new [] { "}" }).ToList ();
			var body = checks.Concat (pre).ToList ();
			if (useRet)
				body.Add ($"{ret.Name} ret;");
			body.AddRange (send);
			body.AddRange (post);
			if (useRet)
				body.Add ("return ret;");
			return body;
		}

		// Names the Messaging method for a message and records its declaration if Messaging.g.cs lacks it.
		string Need (string ret, List<Arg> args, bool super, bool stret)
		{
			var tokens = string.Concat (args.Select (a => "_" + a.Type.Token));
			foreach (var s in new [] { false, true }) {
				var name = $"{ret}_objc_msgSend{(s ? "Super" : "")}{(stret ? "_stret" : "")}{tokens}";
				if (existing.Add (name))
					declarations.Add ($"\t\t[DllImport (LIBOBJC_DYLIB, EntryPoint=\"objc_msgSend{(s ? "Super" : "")}{(stret ? "_stret" : "")}\")]\n" +
						$"\t\tstatic public extern {Decl (ret, true)} {name} (IntPtr receiver, IntPtr selector{string.Concat (args.Select ((a, i) => $", {Decl (a.Type.Token, false)} arg{i + 1}"))});\n");
			}
			return $"{ret}_objc_msgSend{(super ? "Super" : "")}{(stret ? "_stret" : "")}{tokens}";
		}

		static string Decl (string token, bool ret)
		{
			switch (token) {
			case "IntPtr": return ret ? "nint" : "IntPtr";
			case "UIntPtr": return ret ? "nuint" : "UIntPtr";
			case "bool": return "byte";
			case "Double": return "double";
			default: return token;
			}
		}

		static string Export (string selector, AttributeSyntax export)
		{
			var semantic = export.ArgumentList.Arguments.Skip (1).FirstOrDefault (a => a.NameEquals == null);
			return $"[Export (\"{selector}\"{(semantic == null ? "" : ", " + semantic.Expression)})]";
		}

		static string Indent (IEnumerable<string> lines, string indent) => string.Concat (lines.Select (l => indent + l + "\n"));

		string Method (MethodDeclarationSyntax m, string className)
		{
			var export = Attr (m.AttributeLists, "Export");
			if (export == null) {
				Report (m, $"{className}.{m.Identifier.ValueText}: no [Export]");
				return null;
			}
			var selector = Literal (export);
			var ctor = m.Identifier.ValueText == "Constructor";
			var isStatic = Attr (m.AttributeLists, "Static") != null;
			var ret = ctor ? new DefinitionType (MappingKind.Object, className, "NativeHandle") : Classify (m.ReturnType);
			var args = m.ParameterList.Parameters.Select (p => new Arg (Classify (p.Type), p.Identifier.ToString (), Attr (p.AttributeLists, "NullAllowed") != null)).ToList ();
			var bad = args.Select (a => a.Type).Append (ret).FirstOrDefault (t => t.Kind == MappingKind.Unmapped) ?? (ret.Kind == MappingKind.Block || ret.Kind == MappingKind.StringArray ? ret : null);
			if (bad != null) {
				Report (m, $"{className}.{m.Identifier.ValueText}: type {bad.Name} has no mapping");
				return null;
			}
			var unsafeKeyword = args.Any (a => a.Type.Kind == MappingKind.Block) ? "unsafe " : "";
			var parameters = string.Join (", ", args.Select (a => (a.Type.Kind == MappingKind.Block ? $"[BlockProxy (typeof (global::ObjCRuntime.Trampolines.NID{a.Type.Element}))]" : "") + $"{a.Type.Name} {a.Name}"));
			var head = ctor ? $"public {unsafeKeyword}{className} ({parameters}) : base (NSObjectFlag.Empty)"
				: $"public {(isStatic ? "static" : "virtual")} {unsafeKeyword}{ret.Name} {m.Identifier} ({parameters})";
			var designated = ctor && Attr (m.AttributeLists, "DesignatedInitializer") != null ? "\t\t[DesignatedInitializer]\n" : "";
			return $"\t\t{Export (selector, export)}\n{designated}\t\t{Impl}\n\t\t{head}\n\t\t{{\n{Indent (Body (ret, selector, args, isStatic, ctor), "\t\t\t")}\t\t}}\n";
		}

		string Property (PropertyDeclarationSyntax p)
		{
			var export = Attr (p.AttributeLists, "Export");
			var type = Classify (p.Type);
			var className = ((InterfaceDeclarationSyntax) p.Parent).Identifier.ValueText;
			// A property with [Field] and no [Export] is reported and dropped in this stub,
			// whereas the public generator binds [Field] properties by reading the exported symbol
			// from the native library.
			if (export == null || type.Kind == MappingKind.Unmapped || type.Kind == MappingKind.Block || type.Kind == MappingKind.StringArray) {
				Report (p, $"{className}.{p.Identifier.ValueText}: " + (export == null ? "no [Export]" : $"type {type.Name} has no mapping"));
				return null;
			}
			var selector = Literal (export);
			var isStatic = Attr (p.AttributeLists, "Static") != null;
			var accessors = p.AccessorList.Accessors;
			var getter = accessors.FirstOrDefault (a => a.IsKind (SyntaxKind.GetAccessorDeclaration));
			var setter = accessors.FirstOrDefault (a => a.IsKind (SyntaxKind.SetAccessorDeclaration));
			var bind = getter == null ? null : Attr (getter.AttributeLists, "Bind");
			var nullAllowed = Attr (p.AttributeLists, "NullAllowed") != null || (setter != null && Attr (setter.AttributeLists, "NullAllowed") != null);
			var sb = new StringBuilder ($"\t\t{Impl}\n\t\tpublic {(isStatic ? "static" : "virtual")} {type.Name} {p.Identifier} {{\n");
			if (getter != null) {
				var getSelector = bind == null ? selector : Literal (bind);
				sb.Append ($"\t\t\t{Export (getSelector, export)}\n\t\t\tget {{\n{Indent (Body (type, getSelector, new List<Arg> (), isStatic, false), "\t\t\t\t")}\t\t\t}}\n");
			}
			if (setter != null) {
				var setSelector = "set" + char.ToUpperInvariant (selector [0]) + selector.Substring (1) + ":";
				sb.Append ($"\t\t\t{Export (setSelector, export)}\n\t\t\tset {{\n{Indent (Body (new DefinitionType (MappingKind.Void, "void", "void"), setSelector, new List<Arg> { new Arg (type, "value", nullAllowed) }, isStatic, false), "\t\t\t\t")}\t\t\t}}\n");
			}
			return sb.Append ("\t\t}\n").ToString ();
		}
	}
}
