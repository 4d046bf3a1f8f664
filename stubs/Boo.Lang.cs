// Stand-in for the Boo runtime (Boo.Lang, not served by NuGet): only the string addition that
// GameController calls.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string lhs, object rhs) {
			return lhs + rhs;
		}
	}
}
