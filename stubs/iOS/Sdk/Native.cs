// Stand-in for the native purchases SDK linked into the app (the RC* classes): a billing service
// that answers unpaid. Registration of its native classes.
namespace Sdk {
	static class Native {
		internal static void Register ()
		{
			Objects.Register ();
			Service.Register ();
		}
	}
}
