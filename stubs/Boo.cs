// Stand-in for the Boo language runtime (Boo.Lang is not served by any registry here): only the
// string concatenation that VictoryScreen calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
