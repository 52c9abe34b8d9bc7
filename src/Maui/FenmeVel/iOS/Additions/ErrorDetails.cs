/*
 * Supplies shared NSString keys for reading extra details from the SDK's error reports.
 */
using Foundation;

namespace Maui.FenmeVel.iOS.Additions
{
	public static class ErrorDetails
	{
		/// <summary>
		/// Each key must match the native string exactly, or lookups with it find nothing.
		/// </summary>
		public static readonly NSString FinishableKey = new NSString ("finishable");
		public static readonly NSString ReadableErrorCodeKey = new NSString ("readable_error_code");
		public static readonly NSString ExtraContextKey = new NSString ("extra_context");
		public static readonly NSString FileKey = new NSString ("source_file");
		public static readonly NSString FunctionKey = new NSString ("source_function");
	}
}
