// Stand-in for Boo.Lang's runtime, which NuGet does not serve: only the member that ScoreCount calls.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string text, object value) => text + value;
	}
}
