// Stand-in for Boo.Lang's RuntimeServices, which no registry serves: only the member the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Boo's "+" on a string and any value: the two joined as text.
        /// </summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
