// Stand-in for the Boo.Lang runtime that Unity's compiled scripts call: a string added to any value.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
