// Stand-in for the native purchases SDK's logging: the log level and the app's log handler (plain or verbose) that receive its messages.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ObjCRuntime;

namespace Sdk {
	static unsafe partial class Service {
		/// <summary>The values of RCLogLevel.</summary>
		static class Level {
			public const long Verbose = 4, Debug = 0, Info = 1, Warn = 2, Error = 3;
		}

		/// <summary>The level below which messages are dropped; Info until the app sets another.</summary>
		static long logLevel = Level.Info;

		/// <summary>The app's handler, a copied block, 0 while it has none; verbose handlers also take file, function and line.</summary>
		static nint logHandler;
		static bool verboseHandler;

		static void RegisterLog ()
		{
			Objc.DefineClass ("RCPurchases")
				.DefStatic ("logLevel", (nint cls) => (nint) logLevel)
				.DefStatic ("setLogLevel:", (nint cls, nint level) => { logLevel = level; })
				.DefStatic ("setLogHandler:", (nint cls, nint handler) => SetHandler (handler, false))
				.DefStatic ("setVerboseLogHandler:", (nint cls, nint handler) => SetHandler (handler, true));
		}

		/// <summary>The app has one handler: setting either kind replaces the one before.</summary>
		static void SetHandler (nint handler, bool verbose)
		{
			var old = logHandler;
			logHandler = BlockLiteral.Copy (handler);
			verboseHandler = verbose;
			BlockLiteral.Release (old);
		}

		/// <summary>Severity: Verbose &lt; Debug &lt; Info &lt; Warn &lt; Error.</summary>
		static int Severity (long level) => level == Level.Verbose ? 0 : (int) level + 1;

		/// <summary>Hands a message to the app's handler when its level passes the log level.</summary>
		static void Log (long level, string message, [CallerFilePath] string file = null, [CallerMemberName] string function = null, [CallerLineNumber] int line = 0)
		{
			var handler = logHandler;
			if (handler == 0 || Severity (level) < Severity (logLevel))
				return;
			if (verboseHandler)
				((delegate* unmanaged<IntPtr, nint, nint, nint, nint, nuint, void>) Block (handler)->Invoke) (handler, (nint) level, Objects.Str (message), Objects.Str (Path.GetFileName (file)), Objects.Str (function), (nuint) line);
			else
				((delegate* unmanaged<IntPtr, nint, nint, void>) Block (handler)->Invoke) (handler, (nint) level, Objects.Str (message));
		}
	}
}
